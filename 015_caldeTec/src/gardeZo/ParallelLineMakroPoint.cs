/*
 * Builds copies of a base line moved sideways and in height, one for each macro point, and adds
 * them to a line group in a second step. Each point's Y relative to the insert point gives the
 * side and the distance, and the difference of their Z gives the height shift.
 * CreateParallelLineLines fills the list of created lines. AddCreatedLiniesToLineSource then adds
 * every line in that list to the group and refreshes the views, so it belongs after a successful
 * first call.
 */
using valtenia;
using GeometrieManager;
using torvaRel;
using solsaBex;
using lorlaZa;
using zendeRa;
using ixderen.LineDataFunctions;
using caltaBex;
using gardeZo;
using System.Collections.Generic;
using System.Windows.Forms;
using fennoNor;
using System.Linq;

namespace gardeZo
{
	public class ParallelLineMakroPoint
	{
		CommonDataNamedLine baseLine;
		CommonDataLineGroupInternal lineGroup;
		macroPoint macroInsertPoint = new macroPoint();
		List<macroPoint> points = new List<macroPoint>();
		// Bereits erzeugte Parallelen werden zuerst hier gesammelt
		List<CommonDataNamedLine> createdParallels = new List<CommonDataNamedLine>();

		public ParallelLineMakroPoint()
		{
		}

		public CommonDataNamedLine BaseLine { get => baseLine; set => baseLine = value; }
		public List<macroPoint> Points { get => points; set => points = value; }
		public CommonDataLineGroupInternal LineGroup { get => lineGroup; set => lineGroup = value; }
		public macroPoint MacroInsertPoint { get => macroInsertPoint; set => macroInsertPoint = value; }
		/// <summary>readonly. Contains the parallel lines which were created but not added to the datasource.</summary>
		public IReadOnlyCollection<CommonDataNamedLine> CreatedParallels { get { return createdParallels.AsReadOnly(); } }

		/// <summary>
		/// Stops at the first point whose parallel has a different vertex count from the base line,
		/// and parallels made for earlier points stay in the list. The list is never cleared here,
		/// so a second call adds to it.
		/// </summary>
		internal bool CreateParallelLineLines(out string mssg)
		{
			mssg = "";
			if (baseLine.VertexList.Count < 2)
			{
				mssg = "Fehlerhafte Basislinie";
				return false;
			}

			VolumeCreationLine newLine; 

			foreach (macroPoint pkt in Points)
			{
				// Abstand von Insert- und aktuellem Punkt auf Y-Achse
				GeoTool.SideDef side = pkt._Y < (double)macroInsertPoint._Y ? GeoTool.SideDef.SideLeft : GeoTool.SideDef.SideRight;
				double offset = GeoTool.Get().Diff(pkt._Y, macroInsertPoint._Y);

				newLine = baseModuleLineEdit._Instance.GetParallelVolumeCreationLine(baseLine, side, offset);
				if (newLine.VertexList.Count != baseLine.VertexList.Count)
				{
					mssg = "Linie "+newLine.Name +  " hatte andere Punktanzahl und wurde nicht angelegt";
					return false;
				}

				foreach (CommonDataLineVertex item in newLine.VertexList)
				{
					// Height example: insert point Z 10.0 and point Z 12.5 raise every vertex by
					// 2.5, and a lower point lowers the line.
					item.Z += pkt._Z - macroInsertPoint._Z;
				}
				// The name is set after the check, so the error message above shows the name the
				// parallel came with. A base "A1" and point "P3" give "A1_P3".
				newLine.Name = BaseLine.Name + "_" + pkt._PointName;
				createdParallels.Add(newLine);
			}
			return true;
		}


		private void RefreshLineSource()
		{
			baseModuleLineTool._Instance.RefreshNodeData();
			projectManagermentUI._Instance.CallReloadLinegroup();
		}

		/// <summary>
		/// Finally adds the created parallel lines to the Datasource.
		/// Call this function after CreateParallelLineLines and after checking the result.
		/// </summary>
		public void AddCreatedLiniesToLineSource()
		{
			for (int i = 0; i < createdParallels.Count; i++)
			{
				addToLineGroup(createdParallels[i], lineGroup);
			}
			RefreshLineSource();
		}

		/// <summary>
		/// Falls back from the given group to the base line's parent group, then to the current
		/// group of the master project. If none of them exists, the line is not added.
		/// </summary>
		private void addToLineGroup(CommonDataNamedLine parallelLine, CommonDataLineGroupInternal linegroup)
		{
			if (linegroup == null)
				linegroup = baseLine?.ParentLinegroup;
			if (linegroup == null)
				linegroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;

			if (linegroup != null)
			{
				linegroup.LineList.Add(parallelLine);
				linegroup.GetDrawDataBuffer().Redraw();
			}
		}

		/// <summary>
		/// For a start station, a closed line keeps the first split part and an open line keeps the
		/// last. For an end station the first part is kept, and a closed line is split twice at the
		/// same station. If a split fails, the line comes back as it was.
		/// </summary>
		internal static CommonDataNamedLine cutLineAtStation(CommonDataNamedLine returnLine, double stationValue, bool startstation)
		{
			baseModuleLineSplitTool splitTool = new baseModuleLineSplitTool(returnLine);
            if (startstation)
            {
                if (returnLine.IsClosed())
                {
                    if (splitTool.SplitLineAtStation(stationValue))
                        returnLine = splitTool.FirstSplitLine;
        
                }
                else if (splitTool.SplitLineAtStation(stationValue))
                    returnLine = splitTool.LastSplitLine;
            }
            else if (returnLine.IsClosed())
            {
                if(splitTool.SplitLineAtStation(stationValue))
                    returnLine = splitTool.FirstSplitLine;
                splitTool = new baseModuleLineSplitTool(returnLine);
                if (splitTool.SplitLineAtStation(stationValue))
                    returnLine = splitTool.FirstSplitLine;

            }
            else if(splitTool.SplitLineAtStation(stationValue))
                returnLine = splitTool.FirstSplitLine;

			return returnLine;
		}


	}

}
