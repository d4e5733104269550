/*
 * Computes and displays combinations of two triangulated surfaces held in sourceHorizonMain and
 * sourceHorizonSecond. Three workflows share these two fields: the merge workflow, the cut
 * workflow and the cut-and-union workflow. The merge runs a TriangulationCutInterface, removes the
 * separated AbtragTopf part from a copy of the main surface and stitches that copy to the second
 * surface. The cut builds three holed copies of the main surface, and the cut-and-union joins the
 * main surface to the second through an offset strip around the second's outer hull. Each
 * calculation runs as a background task that the caller waits on, and stores its output in the
 * result fields. The display methods later read those fields into the shared OwnData3D viewer
 * container, so a calculation must finish before its results are displayed.
 */
using briraVik.bridaVik;
using bridaVik.DataStructures;
using solsaBex;
using lorlaZa;
using briraVik.bridaVik.FunctionHorizonCut;
using caltaBex;
using zalroRia;
using solvino.garvotor_geometrieManager;
using GeometrieManager;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace bridaVik.FunctionHorizonCut
{
    public class dgmFunctionCutGenerator
    {
        #region variablen
        /// <summary>
        /// Set only by PerformCutCalculationTask. PerformAddCutResult reads its four separated
        /// horizons, so it must not run before a cut calculation has assigned this field.
        /// </summary>
        private TriangulationCutInterface cuttoolmain;
        /// <summary>
        /// Input surfaces, set by a selection dialog, by mergeTwoHorizonsSilent or by
        /// SwitchHorizon. The calculation methods dereference them without a null check, so both
        /// must be assigned first.
        /// </summary>
        private dgmHorizon sourceHorizonMain;
        private dgmHorizon sourceHorizonSecond;

        /// <summary>
        /// Output of the cut-and-union task.
        /// </summary>
        private dgmHorizon resultHorizonSingle;
        /// <summary>
        /// Output of the cut task only.
        /// </summary>
        private dgmHorizon resultHorizonLochAbtrag;
        private dgmHorizon resultHorizonLochAuftrag;
        /// <summary>
        /// Written by both the cut task and the merge task. After a merge it holds the stitched
        /// merge result.
        /// </summary>
        private dgmHorizon resultHorizonLochAuftragAbtrag;
        /// <summary>
        /// Offset of the strip built outside the second surface's outer hull.
        /// PerformCutAndUnionCalculation replaces the default before starting its task.
        /// </summary>
        private double ParallelDistance=0.01;
        /// <summary>
        /// One container reused by every display method. Whether old entries stay depends on which
        /// method fills it.
        /// </summary>
        ViewerDataContainer OwnData3D = new ViewerDataContainer();
        #endregion
        public dgmFunctionCutGenerator()
        {
            
        }

        #region horizonMerge
        /// <summary>
        /// Skips null surfaces and surfaces with no triangles. With setData true, the horizon
        /// object's own name and triangle colour are overwritten, which is why inputs are passed
        /// with false.
        /// </summary>
        private void AddTo3DView(ref ViewerDataContainer data3D,dgmHorizon actHorizon, String description, bool setData, Color horizonColor, bool isChecked)
        {
            if (actHorizon != null)
            {
                if (actHorizon.InternalTriangulation.GetCompleteTriangleList().Count > 0)
                {
                    if (setData == true)
                    {
                        actHorizon.InternalPropertyData.Name = description;
                        actHorizon.InternalPropertyData.TriangleColor = horizonColor;
                    }

					lorlaZa.garvotor_interface_drawable myinterface = actHorizon;

					data3D.AddObject(myinterface, description, horizonColor, isChecked);
                }
            }
        }

        //______________________________________________

        public void SwitchHorizon()
        {
            // Order matters: the main surface is the one copied and holed by the cut steps, while
            // the second only supplies cut geometry.
            dgmHorizon tempHorizon = sourceHorizonMain;

            sourceHorizonMain = sourceHorizonSecond;
            sourceHorizonSecond = tempHorizon;
        }

        /// <summary>
        /// Hull data is calculated first because the cutter works on hull lines. The separation
        /// step produces the horizons later read through GetSeparateHorizonAbtragTopf.
        /// </summary>
        private void performCalculation(TriangulationCutInterface cuttoolmain)
        {
            //get line data of horizons
            sourceHorizonMain.PerformCalculateHullData();
            sourceHorizonSecond.PerformCalculateHullData();

            //performe cut solution
            cuttoolmain.SetData(sourceHorizonMain, sourceHorizonSecond, true);
            bool performStart = cuttoolmain.PerformStandardSolution();
            bool performStart1 = cuttoolmain.PerformStandardSolutionSeparation();

        }

        /// <summary>
        /// Takes the cutter that performCalculation has already run, and leaves its result in
        /// resultHorizonLochAuftragAbtrag for the merge stitching.
        /// </summary>
        private void ceateHorizonCutFill(TriangulationCutInterface cuttoolmain)
        {
            // The hull-only cuts operate on this CreateCopy result, not on sourceHorizonMain
            // directly.
            resultHorizonLochAuftragAbtrag = sourceHorizonMain.CreateCopy(false, true);
            TriangulationCutInterface cuttoolSub = new TriangulationCutInterface();
            cuttoolSub.SetData(resultHorizonLochAuftragAbtrag, cuttoolmain.GetSeparateHorizonAbtragTopf(), true);
            bool performStart2 = cuttoolSub.PerformStandardSolutionHullOnly();
            // The cutter holds the edited surface as its first source, so the result is read back
            // from it after each pass and fed into the next.
            resultHorizonLochAuftragAbtrag = (dgmHorizon)cuttoolSub.GetSourceHorizonOne();

            cuttoolSub = new TriangulationCutInterface();
            cuttoolSub.SetData(resultHorizonLochAuftragAbtrag, cuttoolmain.GetSeparateHorizonAbtragTopf(), true);
            cuttoolSub.PerformStandardSolutionHullOnly();
            resultHorizonLochAuftragAbtrag = (dgmHorizon)cuttoolSub.GetSourceHorizonOne();
            cuttoolSub.PerformStandardSolutionHullOnly();

            resultHorizonLochAuftragAbtrag = (dgmHorizon)cuttoolSub.GetSourceHorizonOne();

            // Unused triangles are dropped before the hull is recalculated, so the hull reflects
            // only the remaining triangles.
            resultHorizonLochAuftragAbtrag.InternalTriangulation.Groups.RemoveUnusedTriangles();
            resultHorizonLochAuftragAbtrag.PerformCalculateHullData();
            
            // Triangles matching the AbtragTopf part are marked unused, then calculation data is
            // cleared before the final removal pass.
            resultHorizonLochAuftragAbtrag.SetAllCorrespondingTrianglesUnused((dgmHorizon)cuttoolmain.GetSeparateHorizonAbtragTopf());
            resultHorizonLochAuftragAbtrag.InternalTriangulation.ClearCalculationData();
            resultHorizonLochAuftragAbtrag.InternalTriangulation.Groups.RemoveUnusedTriangles();


        }

        #endregion

        #region Merge

        /// <summary>
        /// Returns false when the selection reports isVisible, or when fewer than two entries come
        /// back; only the second case shows a warning. The first entry becomes the main surface.
        /// </summary>
        private bool selectHorizons()
        {
            bool isVisible;
            List<dgmSelectionBase> horizonListToAdd = dgmModuleUI._Instance.CallSelectHorizon(true, 2, "_dgmVereinigung", out isVisible);

            if (isVisible)
            {
                return false;
            }

            //first should be lowest horizon !

            if (horizonListToAdd.Count < 2)
            {
                fenreNo.MessageInterface.Instance.ShowMessageBox("Bitte zwei Höhenmodelle auswählen", "Berechnung Vereinigung nicht möglich", fenreNo.IconTypes.Warnung);
                return false;
            }

            sourceHorizonMain = horizonListToAdd[0].GetHorizon();
            sourceHorizonSecond = horizonListToAdd[1].GetHorizon();

            return true;
        }

        /// <summary>
        /// Sets both inputs directly and runs the merge with no selection dialog and no project
        /// entry. Returns the stitched surface.
        /// </summary>
        public dgmHorizon mergeTwoHorizonsSilent(dgmHorizon firstHorizon, dgmHorizon secodHorizon)
        {
            sourceHorizonMain = firstHorizon;
            sourceHorizonSecond = secodHorizon;

            return mergeTwoHorizons(false, false);
        }
        /// <summary>
        /// When startSelection is false, the caller must have set both source fields; otherwise an
        /// error message is shown and null returned. The call blocks until the background task
        /// finishes.
        /// </summary>
        public dgmHorizon mergeTwoHorizons(bool startSelection = true, bool addToProject=true)
        {
            //startSelection only when called by project manager context menu
            if (startSelection)
			{
				if (!selectHorizons())
				{
					return null;
				}
			}
            else
            {
                //sourceHorizonMain and sourceHorizonSecond have to be set
                if (sourceHorizonMain == null ||sourceHorizonSecond == null)
                {
                    garvotorMessageBox.ShowMessage("Interner Fehler (zwei Flächen müssen ausgewählt sein)", "Fehler", null);
                    return null;
                }


            }


			//bg task call

			new mergeCalculationTask()
			{
                CalculationTool = this,
                AddToProject = addToProject,
			}.PerformAsBackgroundTaskAndWait();



			// Holds the output assigned by the task's last step.
			return resultHorizonLochAuftragAbtrag;
        }

        /// <summary>
        /// Calls AddByCopyAllUsedTrianglesFromHorizon on other, with dgmMain as the argument, only
        /// when other exists and has at least one triangle.
        /// </summary>
        private void addTrianglesofOther(dgmHorizon dgmMain, dgmHorizon other)
        {
            if (other != null)
            {
                if (other.InternalTriangulation.GetCompleteTriangleList().Count > 0)
                {
                    other.AddByCopyAllUsedTrianglesFromHorizon(dgmMain);
                }
            }
        }

        /// <summary>
        /// The main function does the geometry; the after-event does the project update, and only
        /// when the task was not cancelled and AddToProject is set.
        /// </summary>
        private class mergeCalculationTask : solvino.garvotor_taskManager.taskDescriptionBase
		{
			public dgmFunctionCutGenerator CalculationTool;
            public bool AddToProject;
			public mergeCalculationTask() : base() { }

			public override void EventTaskPerformingMainfunction()
			{
				// A local cutter, not the cuttoolmain field, so PerformAddCutResult cannot show
				// the intermediate parts of a merge.
				TriangulationCutInterface cuttoolmain = new TriangulationCutInterface();

				CalculationTool.performCalculation(cuttoolmain);

				CalculationTool.ceateHorizonCutFill(cuttoolmain);

                //merge
                CreateTriangulationByEdgeCopy CreateTrian = new CreateTriangulationByEdgeCopy();

                // The second source surface and the holed main copy are handed over in this order,
                // then joined edge by edge into a single ResultHorizon.
                CreateTrian.AddSourceHorizon(CalculationTool.sourceHorizonSecond);
                CreateTrian.AddSourceHorizon(CalculationTool.resultHorizonLochAuftragAbtrag);

                CreateTrian.Perform(true, false);
                CalculationTool.resultHorizonLochAuftragAbtrag = CreateTrian.ResultHorizon;

			}
			public override void EventAfterTaskPerforming()
			{
				// Do UI updates , if necessary
				if (!IsTaskCancelled())
				{
					if (AddToProject)
					{
						//edit project explorer

						dgmFunctionMergeTool.AddMergedHorizonToProject(CalculationTool.resultHorizonLochAuftragAbtrag);
					}
				}
			}
		}
		#endregion

		#region cut

		/// <summary>
		/// Uses the selection overload without the leading flag. Unlike the merge, it returns
		/// silently when fewer than two surfaces are chosen.
		/// </summary>
		public void PerformCutComplete()
        {


            //horizont auswählen      
            bool isVisible;
            List<dgmSelectionBase> horizonListToAdd = dgmModuleUI._Instance.CallSelectHorizon( 2, "_dgmSchnittDifferenz", out isVisible);
            
			if (isVisible)
			{
				return;
			}

            //first should be lowest horizon !

            if (horizonListToAdd.Count < 2)
            {
                return;
            }
            

            sourceHorizonMain = horizonListToAdd[0].GetHorizon();
            sourceHorizonSecond = horizonListToAdd[1].GetHorizon();


            CallCutCalculationAndDialog();
        }

        /// <summary>
        /// The dialog opens only when the calculation task reports success.
        /// </summary>
        public void CallCutCalculationAndDialog()
        {
            //Perform

			if (PerformCutCalculation())
			{
				//Dialog
				PerformDisplayDialog();
			}
        }


        /// <summary>
        /// owner is passed to the task as its OwnerForm. On failure, a status text is shown and
        /// false returned.
        /// </summary>
        public bool PerformCutCalculation(Form owner= null)
        {
            
            cutCalculationTask newtask = new cutCalculationTask()
            {
                CalculationTool = this,
                OwnerForm = owner,
            };


            newtask.PerformAsBackgroundTaskAndWait();

            if (newtask.IsTaskSuccessfull())
            {
                return true;
            }
            dgmModuleInterface._Instance.GC.DisplayText("Fehler in der Aktualisierung");
            return false;
        }
		private class cutCalculationTask : solvino.garvotor_taskManager.taskDescriptionBase
		{
			public dgmFunctionCutGenerator CalculationTool;

			public cutCalculationTask() : base() { }

			public override void EventTaskPerformingMainfunction()
			{
				CalculationTool.PerformCutCalculationTask(this);
			}

		}

        /// <summary>
        /// Builds three results from copies of the main surface. LochAbtrag has the AbtragTopf part
        /// removed, LochAuftrag has the AuftragDeckel part removed, and LochAuftragAbtrag has both
        /// removed. The cutter is kept in the field for display.
        /// </summary>
        private void PerformCutCalculationTask(cutCalculationTask task)
        {
			// Sets the progress bar text, with 0 as the second argument.
			task.SetProgressBarText("_dgmSchnittDifferenz", 0);

            // Calculation data is forced on before hull data is computed, for each input.
            sourceHorizonMain.InternalTriangulation.REALLYSetCalculationData();
            sourceHorizonMain.PerformCalculateHullData();
            sourceHorizonSecond.InternalTriangulation.REALLYSetCalculationData();
            sourceHorizonSecond.PerformCalculateHullData();

			cuttoolmain = new TriangulationCutInterface();
            
            cuttoolmain.SetData(sourceHorizonMain, sourceHorizonSecond, true);            

            // Separation must follow the standard solution; the GetSeparateHorizon calls below
            // read its output.
            bool performStart = cuttoolmain.PerformStandardSolution();
            bool performStart1 = cuttoolmain.PerformStandardSolutionSeparation();


            // Cut of Abtragung auf Loch 
            resultHorizonLochAbtrag = sourceHorizonMain.CreateCopy(false, true);          
            TriangulationCutInterface cuttoolSub = new TriangulationCutInterface();
            // A hull-only cut along the AbtragTopf part, run on a fresh cutter so the main
            // cutter's state stays intact.
            cuttoolSub.SetData(resultHorizonLochAbtrag, cuttoolmain.GetSeparateHorizonAbtragTopf(), true);
            cuttoolSub.PerformStandardSolutionHullOnly();
            resultHorizonLochAbtrag = (dgmHorizon)cuttoolSub.GetSourceHorizonOne();
            

            resultHorizonLochAbtrag.InternalTriangulation.Groups.RemoveUnusedTriangles();
            resultHorizonLochAbtrag.InternalTriangulation.REALLYSetCalculationData();
            resultHorizonLochAbtrag.PerformCalculateHullData();
            resultHorizonLochAbtrag.SetAllCorrespondingTrianglesUnused((dgmHorizon)cuttoolmain.GetSeparateHorizonAbtragTopf());
            resultHorizonLochAbtrag.InternalTriangulation.ClearCalculationData();
            resultHorizonLochAbtrag.InternalTriangulation.Groups.RemoveUnusedTriangles();

            // Cut of Auftragung auf Loch 
            resultHorizonLochAuftrag = sourceHorizonMain.CreateCopy(false, true);
            cuttoolSub = new TriangulationCutInterface();

            // Same sequence as above, but with the AuftragDeckel part.
            cuttoolSub.SetData(resultHorizonLochAuftrag, cuttoolmain.GetSeparateHorizonAuftragDeckel(), true);
            bool performStart2 = cuttoolSub.PerformStandardSolutionHullOnly();
            resultHorizonLochAuftrag = (dgmHorizon)cuttoolSub.GetSourceHorizonOne();
            resultHorizonLochAuftrag.InternalTriangulation.Groups.RemoveUnusedTriangles();
            resultHorizonLochAuftrag.InternalTriangulation.REALLYSetCalculationData();
            resultHorizonLochAuftrag.PerformCalculateHullData();
       
            resultHorizonLochAuftrag.SetAllCorrespondingTrianglesUnused((dgmHorizon)cuttoolmain.GetSeparateHorizonAuftragDeckel());
            resultHorizonLochAuftrag.InternalTriangulation.ClearCalculationData();
            resultHorizonLochAuftrag.InternalTriangulation.Groups.RemoveUnusedTriangles();

            // Cut of abtrag auf auftragloch
            resultHorizonLochAuftragAbtrag = sourceHorizonMain.CreateCopy(false, true);
            cuttoolSub = new TriangulationCutInterface();
            // Two cuts in sequence: the AuftragDeckel pass runs first, and its read-back result is
            // the input to the AbtragTopf pass.
            cuttoolSub.SetData(resultHorizonLochAuftragAbtrag, cuttoolmain.GetSeparateHorizonAuftragDeckel(), true);
            cuttoolSub.PerformStandardSolutionHullOnly();
            resultHorizonLochAuftragAbtrag = (dgmHorizon)cuttoolSub.GetSourceHorizonOne();


            cuttoolSub = new TriangulationCutInterface();
            cuttoolSub.SetData(resultHorizonLochAuftragAbtrag, cuttoolmain.GetSeparateHorizonAbtragTopf(), true);
            cuttoolSub.PerformStandardSolutionHullOnly();
            resultHorizonLochAuftragAbtrag = (dgmHorizon)cuttoolSub.GetSourceHorizonOne();
            resultHorizonLochAuftragAbtrag.InternalTriangulation.REALLYSetCalculationData();
            resultHorizonLochAuftragAbtrag.InternalTriangulation.Groups.RemoveUnusedTriangles();

            // Triangles matching either part are marked unused, then removed in one pass.
            resultHorizonLochAuftragAbtrag.SetAllCorrespondingTrianglesUnused((dgmHorizon)cuttoolmain.GetSeparateHorizonAuftragDeckel());
            resultHorizonLochAuftragAbtrag.SetAllCorrespondingTrianglesUnused((dgmHorizon)cuttoolmain.GetSeparateHorizonAbtragTopf());

            resultHorizonLochAuftragAbtrag.InternalTriangulation.Groups.RemoveUnusedTriangles();
            
        }

		#endregion



		#region cass

		/// <summary>
		/// dist is stored before the task starts, because the task reads ParallelDistance. For
		/// example, dist 0.5 places the strip 0.5 outside each outer hull edge of the second
		/// surface.
		/// </summary>
		public bool PerformCutAndUnionCalculation(double dist, Form owner)
        {
            ParallelDistance = dist;
            cutAndUnionCalculationTask newtask = new cutAndUnionCalculationTask()
			{
				CalculationTool = this,
				OwnerForm = owner,
			};


			newtask.PerformAsBackgroundTaskAndWait();

			if (newtask.IsTaskSuccessfull())
			{
				return true;
			}
			dgmModuleInterface._Instance.GC.DisplayText("Fehler in der Aktualisierung");
			return false;
		}

		/// <summary>
		/// After the main function, the after-event refreshes the viewer with the single
		/// cut-and-union result.
		/// </summary>
		private class cutAndUnionCalculationTask : solvino.garvotor_taskManager.taskDescriptionBase
		{
			public dgmFunctionCutGenerator CalculationTool;

			public cutAndUnionCalculationTask() : base() { }

			public override void EventTaskPerformingMainfunction()
			{
				CalculationTool.PerformCutAndUnionCalculationTask(this);
			}

			public override void EventAfterTaskPerforming()
			{
                CalculationTool.AddSingleResultHorizon();
            }

		}
		/// <summary>
		/// For each outer hull edge of the second surface, builds an offset polyline, cuts the
		/// copied main surface along it and lifts the offset vertices onto the main surface. It
		/// collects edges linking each offset vertex to its original vertex, then stitches the copy
		/// and the second surface into one result.
		/// </summary>
		private void PerformCutAndUnionCalculationTask(cutAndUnionCalculationTask task)
		{
			// calculate hulls
            sourceHorizonMain.PerformCalculateHullsAndBorderlines(false);
            sourceHorizonSecond.PerformCalculateHullsAndBorderlines(false);

            sourceHorizonMain.IF_SetCalculationData();
            sourceHorizonSecond.IF_SetCalculationData();

			// do hull line test for second horizon
			resultHorizonSingle = sourceHorizonMain.CreateCopy(false, true);

			CreateTriangulationByEdgeCopy CreateTrian = new CreateTriangulationByEdgeCopy();

			// Reused for every vertex query; it is only read after a successful PerformCutAtPoint.
			double height = 0;

			// do parallel polygon
            foreach (constrainedTriangulationEdge outerline in sourceHorizonSecond.InternalTriangulation.InternalEdgeData.GetInternalEdgeList())
            {
                // Only outer hull edges get a strip; interior edges are skipped.
                if (outerline.IsOuterHull())
                {
                    // create parallel polygon
                    GeoObjectPolyline3D polygon = outerline.CreatePolyline3D();
                    // The Vertex3D entries of the parallel polyline keep a link to their original
                    // vertex, which the edge building below relies on.
                    GeoObjectPolylineParallel3D polyparallel = GeoObjectPolylineParallel3D.CreateParallelOutside(polygon, ParallelDistance);
                    GeoObjectPolyline polytoAdd = polyparallel.Create2DPolyline();


                    FunctionToolHorizonCut FTC = new FunctionToolHorizonCut();
                    List<garvotor_interface_geoObjectPolyline> polylist = new List<garvotor_interface_geoObjectPolyline>();
                    polylist.Add(polytoAdd);
                    // Cuts the main copy along the offset polyline so its triangles have edges
                    // along that line before triangles are removed relative to it.
                    FTC.PerformCutCalcuationWithPolygonList(resultHorizonSingle, polylist);


                    //remove outside
                    TriangulationRepairTool.RemoveInsidePolyline(resultHorizonSingle.InternalTriangulation, polytoAdd);
                    resultHorizonSingle.InternalTriangulation.InternalCalculationData.NeighbourTool.RemoveUnusedTriangleFromOriginal();

                    //do height determination
                    GeoObjectPolylineParallel3D.Vertex3D actvert = null;
                    foreach (GeoPoint3D vert in polyparallel.PL)
                    {
                        // Assumes PL holds Vertex3D instances; any other point type would fail
                        // this cast.
                        GeoObjectPolylineParallel3D.Vertex3D vertParallel = (GeoObjectPolylineParallel3D.Vertex3D)vert;

						// Strip vertices outside the main surface get no height and no edges;
						// the chain restarts after such a vertex, so no edge links to it.
						if (sourceHorizonMain.InternalTriangulation.InternalCalculationData.CutAtPointTool.PerformCutAtPoint(vertParallel, out height))
						{
							vertParallel.Z = height;
							// For two consecutive hit vertices v1 and v2 with originals o1 and o2,
							// the edges are v1-o1, v2-o2, v1-v2 and o1-o2, which outline one quad
							// of the strip.
							CreateTrian.AddSourceEdge(vertParallel, vertParallel.LinkedOriginalVertex);
							if (actvert != null)
							{
								CreateTrian.AddSourceEdge(actvert, vertParallel);
								CreateTrian.AddSourceEdge(actvert.LinkedOriginalVertex, vertParallel.LinkedOriginalVertex);
							}
							actvert = vertParallel;
						}
						else
						{
							actvert = null;
						}
                    }
                }
            }

            // The stitching inputs get fresh calculation data, because the loop changed the
            // triangulation of the main copy.
            resultHorizonSingle.IF_ClearCalculationData();
            resultHorizonSingle.IF_SetCalculationData();

            sourceHorizonSecond.IF_ClearCalculationData();
            sourceHorizonSecond.IF_SetCalculationData();

            CreateTrian.AddSourceHorizon(resultHorizonSingle);
            CreateTrian.AddSourceHorizon(sourceHorizonSecond);

            // Called with (true, true); the merge calls the same method with (true, false).
            CreateTrian.Perform(true, true);

            resultHorizonSingle = CreateTrian.ResultHorizon;

            // Calculation data of the new result is cleared before display.
            resultHorizonSingle.IF_ClearCalculationData();
		}
		#endregion

		#region display
		/// <summary>
		/// Clears the viewer, shows both inputs unchecked with their names untouched, and shows the
		/// result red, checked and renamed.
		/// </summary>
		public void AddSingleResultHorizon()
        {


            OwnData3D.ClearObjectList();


            AddTo3DView(ref OwnData3D, sourceHorizonMain, "Eingabe " + sourceHorizonMain.GetIdentificationNameWithQuotes(), false, Color.LimeGreen, false);
            AddTo3DView(ref OwnData3D, sourceHorizonSecond, "Eingabe " + sourceHorizonSecond.GetIdentificationNameWithQuotes(), false, Color.SandyBrown, false);

            AddTo3DView(ref OwnData3D, resultHorizonSingle, "Schnitt Vereinigung", true, Color.Red, true);

            OwnData3D.RefreshGraphicDisplay();
        }

        /// <summary>
        /// Shows the two selected inputs checked, without clearing OwnData3D, then opens the viewer
        /// dialog. No calculation runs here.
        /// </summary>
        public void PerformSelectionAndDialog()
        {
			//selct Horizont

			bool isVisible;
			List<dgmSelectionBase> horizonListToAdd = dgmModuleUI._Instance.CallSelectHorizon(true, 2, "_dgmSchnittDifferenz", out isVisible);

			if (isVisible)
			{
				return;
			}

			//first should be lowest horizon !

			if (horizonListToAdd.Count < 2)
			{
				return;
			}

			sourceHorizonMain = horizonListToAdd[0].GetHorizon();
			sourceHorizonSecond = horizonListToAdd[1].GetHorizon();


            

			// add to graphics windows
			AddTo3DView(ref OwnData3D, sourceHorizonMain, "Eingabe " + sourceHorizonMain.GetIdentificationNameWithQuotes(), false, Color.LimeGreen, true);
			AddTo3DView(ref OwnData3D, sourceHorizonSecond, "Eingabe " + sourceHorizonSecond.GetIdentificationNameWithQuotes(), false, Color.SandyBrown, true);

            PerformDisplayDialog();

        }

        public void PerformDisplayDialog()
        {
            // The user control is created with this generator, so the dialog works on the same
            // fields and OwnData3D.
            OwnData3D.UserControlInstance = dgmModuleUI._Instance.CreateViewerDataContainerUserControl(this);
			projectManagermentUI._Instance.PerformDisplayExternal3D(OwnData3D,false);
        }

		/// <summary>
		/// prefix keeps entries from several runs apart when clearlist is false; prefix "A_" yields
		/// "A_Abtrag_Topf". Null or empty results are skipped by AddTo3DView, but cuttoolmain
		/// itself must be set.
		/// </summary>
		public void PerformAddCutResult(string prefix = "", bool clearlist =true)
		{
            if (clearlist)
            {
				OwnData3D.ClearObjectList();

			}


			// Unlike AddSingleResultHorizon, the label has no space between "Eingabe" and the
			// name.
			AddTo3DView(ref OwnData3D, sourceHorizonMain, prefix + "Eingabe"+ sourceHorizonMain.GetIdentificationNameWithQuotes(), false, Color.LimeGreen, true);
			AddTo3DView(ref OwnData3D, sourceHorizonSecond, prefix + "Eingabe" + sourceHorizonSecond.GetIdentificationNameWithQuotes(), false, Color.SandyBrown, true);

			AddTo3DView(ref OwnData3D, (dgmHorizon)cuttoolmain.GetSeparateHorizonAbtragTopf(), prefix + "Abtrag_Topf", true, Color.SandyBrown, true);
			AddTo3DView(ref OwnData3D, (dgmHorizon)cuttoolmain.GetSeparateHorizonAbtragDeckel(), prefix + "Abtrag_Deckel", true, Color.SaddleBrown, true);
			AddTo3DView(ref OwnData3D, (dgmHorizon)cuttoolmain.GetSeparateHorizonAuftragTopf(), prefix + "Auftrag_Topf", true, Color.Green, true);
			AddTo3DView(ref OwnData3D, (dgmHorizon)cuttoolmain.GetSeparateHorizonAuftragDeckel(), prefix + "Auftrag_Deckel", true, Color.LightGreen, true);


			AddTo3DView(ref OwnData3D, resultHorizonLochAbtrag, prefix + "Abtrag_auf_Loch", true, Color.LightSkyBlue, true);
			AddTo3DView(ref OwnData3D, resultHorizonLochAuftrag, prefix + "Auftragung_auf_Loch", true, Color.LightGoldenrodYellow, true);
			AddTo3DView(ref OwnData3D, resultHorizonLochAuftragAbtrag, prefix + "Auftrag_mit_Abtrag_auf_Loch", true, Color.LightSalmon, true);

			OwnData3D.RefreshGraphicDisplay();
		}

        #endregion
    }
}
