/*
 * Corrects point density on a horizon by running it three times through
 * TriangulationToolConnectObjectsNEWSOLUTION, each pass taking the previous pass's result horizon
 * as its input. The last result is kept in ResultHorizon, and when CreateCopy is false it is also
 * written back into CurrentHorizon. PerformAsTask runs Perform through a nested task class and
 * waits for it, folding the task's outcome and Perform's return value into one boolean.
 */
namespace briraVik.bridaVik.FunctionCheckGlobal
{
	public class dgmLocalCheckPointDensity : dgmLocalCheckBase
	{
		/// <summary>
		/// Set only by the third pass, so if Perform throws before that point it keeps whatever
		/// value it had.
		/// </summary>
		public global::bridaVik.DataStructures.dgmHorizon ResultHorizon;

		/// <summary>
		/// True by default, which leaves CurrentHorizon's triangulation untouched so the result
		/// lives only in ResultHorizon.
		/// </summary>
		public bool CreateCopy;

		public dgmLocalCheckPointDensity()
		{
			this.CreateCopy = true;
		}

		public bool Perform()
		{
			bool succeeded;
			zalroRia.TriangulationToolConnectObjectsNEWSOLUTION triangulationToolConnectObjectsNEWSOLUTION;
			global::bridaVik.DataStructures.dgmHorizon resultHorizonONE;
			try
			{
				// Builds search data on the source points before the first pass, with 2000 passed
				// through as given.
				this.CurrentHorizon.InternalTriangulation.InternalPointData.CreateSearchData(2000);
				var currentHorizon = this.CurrentHorizon;
				global::zalroRia.TriangulationToolConnectObjectsNEWSOLUTION triangulationToolConnectObjectsNEWSOLUTION1 = new global::zalroRia.TriangulationToolConnectObjectsNEWSOLUTION();
				triangulationToolConnectObjectsNEWSOLUTION1.StartForCorrectionREB(currentHorizon);
				resultHorizonONE = (global::bridaVik.DataStructures.dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION1.resultHorizonONE;
				triangulationToolConnectObjectsNEWSOLUTION = new global::zalroRia.TriangulationToolConnectObjectsNEWSOLUTION();
				// The second and third passes read the previous pass's result, so their order
				// matters.
				triangulationToolConnectObjectsNEWSOLUTION.StartForCorrectionREB(resultHorizonONE);
				resultHorizonONE = (global::bridaVik.DataStructures.dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION.resultHorizonONE;
				triangulationToolConnectObjectsNEWSOLUTION = new global::zalroRia.TriangulationToolConnectObjectsNEWSOLUTION();
				triangulationToolConnectObjectsNEWSOLUTION.StartForCorrectionREB(resultHorizonONE);
				this.ResultHorizon = (global::bridaVik.DataStructures.dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION.resultHorizonONE;
				if (!this.CreateCopy)
				{
					// The source triangulation is cleared first, then the result is appended into
					// it as a copy without points.
					this.CurrentHorizon.InternalTriangulation.Clear();
					this.ResultHorizon.AppendCopyWithoutPointsToTarget(this.CurrentHorizon);
				}
				succeeded = true;
			}
			catch
			{
				// Any exception thrown in the passes or the write-back makes Perform return false.
				return false;
			}
			return succeeded;
		}

		/// <summary>
		/// Runs Perform as a background task and blocks until it ends; returns true only when
		/// the task succeeded and Perform itself returned true.
		/// </summary>
		public bool PerformAsTask()
		{
			dgmLocalCheckPointDensity.calculationTask _calculationTask = new dgmLocalCheckPointDensity.calculationTask();
			_calculationTask.CalculationTool = this;
			_calculationTask.PerformAsBackgroundTaskAndWait();
			if (!_calculationTask.IsTaskSuccessfull() || !_calculationTask.PerformResult)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The task manager calls EventTaskPerformingMainfunction, which runs Perform on
		/// CalculationTool and stores its return value in PerformResult for PerformAsTask to read
		/// after waiting.
		/// </summary>
		private class calculationTask : solvino.garvotor_taskManager.taskDescriptionBase
		{
			public dgmLocalCheckPointDensity CalculationTool;

			public bool PerformResult;

			public calculationTask()
			{
			}

			public override void EventTaskPerformingMainfunction()
			{
				this.PerformResult = this.CalculationTool.Perform();
			}
		}
	}
}
