/*
 * Holds the chosen origin line, optional start and end stations and the macro points, and turns
 * them into a ParallelLineMakroPoint whose parallels are ready to be added.
 */
using System.Collections.Generic;

using torvaRel;
using zendeRa;

namespace gardeZo
{
	public class TC_LinesFromMacro
	{
		public CommonDataNamedLine SelectedOrigin;
		public double StartStation, EndStation;
		public bool StartStationSet, EndStationSet;
		public macroPoint MacroInsertPoint;
		public HashSet<macroPoint> SelectedMacroPoints = new HashSet<macroPoint>();

		public TC_LinesFromMacro() { }

		/// <summary>
		/// Returns null after showing a message when no line is available or the parallels cannot
		/// be created. The lines of the returned helper are not yet in any group.
		/// </summary>
		public ParallelLineMakroPoint CreateLines(bool isClosedAxis)
		{
			ParallelLineMakroPoint helper = new();
			CommonDataNamedLine line = GetLineByStationValues();
			if (line == null) { garvotorMessageBox.ShowMessage("Es konnte kein Linie verwendet werden.", "Keine Linie", null); return null; }
			if (isClosedAxis) { line.Close();}
			helper.BaseLine = line;
			helper.MacroInsertPoint = MacroInsertPoint;
			helper.Points.Clear();
			helper.Points.AddRange(SelectedMacroPoints);

			if (!helper.CreateParallelLineLines(out string mssg))
			{
				var dr= garvotorMessageBox.ShowMessage(mssg, "Fehler beim Erstellen", null);
				return null;
			}
			return helper;
		}

		private CommonDataNamedLine GetLineByStationValues()
		{	
			if (SelectedOrigin == null) return null;
			CommonDataNamedLine retLine = new();
			retLine = SelectedOrigin.CreateCopy();
			// The start cut runs when either station is set, and it uses StartStation as it
			// stands.
			if (StartStationSet || EndStationSet)
			{
				double startStationValue = StartStation;
				retLine = ParallelLineMakroPoint.cutLineAtStation(retLine, startStationValue, true);

				if (EndStationSet)
				{
					// The end station is taken relative to the already shortened line, so start 20
					// and end 50 give a cut at 30.
					startStationValue = StartStationSet ? EndStation - StartStation : EndStation;
					retLine = ParallelLineMakroPoint.cutLineAtStation(retLine, startStationValue, false);
				}
			}
			retLine.Name = SelectedOrigin.Name;
			return retLine;

		}
	}
}
