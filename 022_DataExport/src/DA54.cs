/*
 * Writes fixed-width DA54 files in windows-1252. A file holds an 80-column 21.033 or 21.003
 * header, then 50, 51 and 53 description records, then type 54 point records with up to four
 * points per line, and ends with a "99" trailer. The stream and the format variant live in static
 * fields, so exportDA50, exportDA51, exportDA53 and exportSingleStationDA54 write to whichever
 * stream openExportStream or exportDA54 opened last. They need that stream open, and
 * closeExportStream ends it. Coordinates pass through getPaddedValue, which writes them in
 * thousandths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Drawing;

namespace DataExport
{
	public class DA54
	{
		#region membervariables
		/// <summary>
		/// Set by openExportStream or exportDA54 and used by every writing method; vbType selects
		/// the layout of the 51 record.
		/// </summary>
		static StreamWriter swrite = null;
		static string vbType = "";
		#endregion membervariables

		#region methods
		/// <summary>
		/// Opens the file, overwriting it, and writes the header. A file name ending in 21033
		/// selects 21.033, and any other name selects 21.003. If the file cannot be opened, the
		/// method returns without changing swrite or vbType.
		/// </summary>
		public static void openExportStream(string fileName, string projectName)
		{
            try
            {
                swrite = new StreamWriter(fileName, false, Encoding.GetEncoding("windows-1252"));
            }
            catch
            {
                return;
            }
			if (projectName.Length > 60)
			{
				projectName = projectName.Remove(60);
			}
			projectName = projectName.PadRight(60, ' ');
			if (fileName.EndsWith("21033"))
			{
				swrite.Write("00        21.033    " + projectName);
				vbType = "21033";
			}
			else
			{
				swrite.Write("00        21.003    " + projectName);
				vbType = "21003";
			}
			swrite.WriteLine();
		}

		/// <summary>
		/// Writes the 99 trailer without a line break and closes the stream, so it needs a prior
		/// successful open.
		/// </summary>
		public static void closeExportStream()
		{
			swrite.Write("99");
			swrite.Close();
		}

		/// <summary>
		/// Performs a complete export in one call. It opens its own stream, also stored in the
		/// static field so the helpers write to it, then writes the 21.033 header, the 50, 51 and
		/// 53 records, one block of 54 lines per station, and the trailer. It returns silently if
		/// the file cannot be opened.
		/// </summary>
		public static void exportDA54(ArrayList arr, string fileName, string positionOrdinal, string posName, string kwx, string kwy,
			string kwz, string kwf, string koay, string kwrw, string D, DataTable dataTableTmpKBPositionen,
			string projectName)
		{
			string actualStation = "";
			ArrayList edges = new ArrayList();

			#region padding values
			// The ordinal loses its dots, blanks become zeros, and the result is padded or cut to
			// its last seven characters: "1.2.3" gives "0000123" and " 1  2" gives "0001002".
			positionOrdinal = positionOrdinal.Replace(".", "").Replace(" ", "0").PadLeft(7, '0');
			if (positionOrdinal.Length > 7)
			{
				positionOrdinal = positionOrdinal.Substring(positionOrdinal.Length - 7);
			}

			posName = posName.PadRight(40, ' ');
			#endregion padding values
			
			#region oeffnen eines stream
			StreamWriter swrite = null;
            try
            {
                swrite = new StreamWriter(fileName, false, Encoding.GetEncoding("windows-1252"));
                DA54.swrite = swrite;
            }
            catch
            {
                return;
            }
			#endregion oeffnen eines stream
			if (projectName.Length > 60)
			{
				projectName = projectName.Remove(60);
			}
			projectName = projectName.PadRight(60, ' ');
			swrite.Write("00        21.033    " + projectName);
			swrite.WriteLine();
			vbType = "21033";

			#region Ueberschriftsblock 51-53
			exportDA50(dataTableTmpKBPositionen);
			exportDA51(kwx, kwy, kwz, kwf, koay, kwrw, D);
			exportDA53(positionOrdinal, posName);
			#endregion Ueberschriftsblock 51-53

			#region DataBlock
			ArrayList groupByX = new ArrayList();

			int counter = 0;
			int savedCounter = 0;
			for (int arrlistIndex = 0; arrlistIndex < arr.Count; arrlistIndex += 5)
			{
				actualStation = arr[arrlistIndex].ToString();
				edges = (ArrayList)arr[arrlistIndex + 4];

				// A single edge adds its start and end points. Each point is one 15-character
				// column: a blank, then x and y in seven columns each, in thousandths.
				if (edges.Count == 1)
				{
					string[] tempArray = (string[])edges[0];
					groupByX.Add(" " + (getPaddedValue(tempArray[7].ToString(), 7) + getPaddedValue(tempArray[8].ToString(), 7)));
					groupByX.Add(" " + (getPaddedValue(tempArray[9].ToString(), 7) + getPaddedValue(tempArray[10].ToString(), 7)));
				}
				else
				{
					// With several edges, each edge adds its start point, and the last edge also
					// adds its end point. Where an edge's end x differs as text from the next
					// start x, that end point is added followed by a blank 15-character column.
					// Only the x strings are compared. Edges (0,0)-(1,0) and (1,0)-(1,1) give the
					// points (0,0), (1,0), (1,1).
					for (int i = 1; i < edges.Count; i++)
					{
						string[] tempArrayBefore = (string[])edges[i - 1];
						string[] tempArray = (string[])edges[i];
						groupByX.Add(" " + (getPaddedValue(tempArrayBefore[7].ToString(), 7) + getPaddedValue(tempArrayBefore[8].ToString(), 7)));
						if (tempArrayBefore[9].ToString() != tempArray[7].ToString())
						{
							groupByX.Add(" " + (getPaddedValue(tempArrayBefore[9].ToString(), 7) + getPaddedValue(tempArrayBefore[10].ToString(), 7)));
							groupByX.Add("               ");//15 Leerzeichen
						}
						if (i == edges.Count - 1)
						{
							groupByX.Add(" " + (getPaddedValue(tempArray[7].ToString(), 7) + getPaddedValue(tempArray[8].ToString(), 7)));
							groupByX.Add(" " + (getPaddedValue(tempArray[9].ToString(), 7) + getPaddedValue(tempArray[10].ToString(), 7)));
						}
					}
				}

				savedCounter = groupByX.Count;
				counter = 0;
				// Points go four per 54 line with a running line counter, and savedCounter counts
				// those still unwritten. Six points give one line of four and one of two; exactly
				// four points give one line. A full line is "54", ordinal 7, station 9, counter 2
				// and four 15-character columns, 80 characters in all.
				for (int i = 0; i < groupByX.Count; i += 4)
				{
					counter++;
					if (savedCounter > 4)
					{
						swrite.WriteLine("54" + positionOrdinal + getPaddedValue(actualStation, 9) + 
							counter.ToString().PadLeft(2) + groupByX[i].ToString() +
							groupByX[i + 1].ToString() + groupByX[i + 2].ToString() +
							groupByX[i + 3].ToString());
						savedCounter -= 4;
					}
					else if ((savedCounter <= 4) && (savedCounter > 0))
					{
						string lineValue = "54" + positionOrdinal + getPaddedValue(actualStation, 9) + counter.ToString().PadLeft(2);
						for (int j = 0; j < savedCounter; j++)
						{
							lineValue += groupByX[i + j].ToString();
						}
						swrite.WriteLine(lineValue);
					}
				}
				groupByX.Clear();
			}
			#endregion DataBlock

			#region schliessen des stream
			swrite.Write("99");
			swrite.Close();
			#endregion schliessen des stream
		}

		/// <summary>
		/// Writes one 50 record per table row with start station, end station, radius and parameter
		/// in 16, 12, 10 and 10 columns. Empty cells are written as 0, which getPaddedValue shows
		/// as 0000.
		/// </summary>
		public static void exportDA50(DataTable dataTableTmpKBPositionen)
		{
			for(int i = 0 ; i < dataTableTmpKBPositionen.Rows.Count ; i++)
			{
				swrite.Write("50");
				if(dataTableTmpKBPositionen.Rows[i]["StAnfang"].ToString() != "")
				{
					swrite.Write(getPaddedValue(dataTableTmpKBPositionen.Rows[i]["StAnfang"].ToString(), 16));
				}
				else
				{
					swrite.Write(getPaddedValue("0", 16));
				}
				if(dataTableTmpKBPositionen.Rows[i]["StEnde"].ToString() != "")
				{
					swrite.Write(getPaddedValue(dataTableTmpKBPositionen.Rows[i]["StEnde"].ToString(),12));
				}
				else
				{
					swrite.Write(getPaddedValue("0", 12));
				}
				if(dataTableTmpKBPositionen.Rows[i]["Radius"].ToString() != "")
				{
					swrite.Write(getPaddedValue(dataTableTmpKBPositionen.Rows[i]["Radius"].ToString(), 10));
				}
				else
				{
					swrite.Write(getPaddedValue("0", 10));
				}
				if(dataTableTmpKBPositionen.Rows[i]["Parameter"].ToString() != "")
				{
					swrite.Write(getPaddedValue(dataTableTmpKBPositionen.Rows[i]["Parameter"].ToString(), 10));
				}
				else
				{
					swrite.Write(getPaddedValue("0", 10));
				}
				swrite.WriteLine();
			}
		}

		/// <summary>
		/// The 21.033 layout adds D in eight columns; both variants fill 80 columns when every
		/// value fits its width.
		/// </summary>
		public static void exportDA51(string kwx, string kwy, string kwz, string kwf, string koay, string kwrw, string D)
		{
			if (vbType == "21033")
			{
				swrite.WriteLine("51       " + getPaddedValue(kwx, 9) + "   " + getPaddedValue(kwy, 7) + getPaddedValue(kwz, 7) + getPaddedValue(kwf, 8) + getPaddedValue(koay, 7) + getPaddedValue(kwrw, 1) + getPaddedValue(D, 8) + "                     ");
			}
			else
			{
				swrite.WriteLine("51       " + getPaddedValue(kwx, 9) + "   " + getPaddedValue(kwy, 7) + getPaddedValue(kwz, 7) + getPaddedValue(kwf, 8) + getPaddedValue(koay, 7) + getPaddedValue(kwrw, 1) + "                             ");
			}
		}

		/// <summary>
		/// exportDA54 pads the name to 40 characters, which gives a 60-character record.
		/// </summary>
		public static void exportDA53(string positionOrdinal, string posName)
		{
			swrite.WriteLine("53" + positionOrdinal + "           " + posName);
		}

		/// <summary>
		/// Writes the 54 lines of one station from a list of points, using the same four-per-line
		/// grouping as exportDA54. It writes to the stream opened by openExportStream and adds no
		/// header or trailer.
		/// </summary>
		public static void exportSingleStationDA54(List<PointF> listOfPoints,
			string actualStation, string fileName, string positionOrdinal, string posName)
		{
			string pointColumn1;
			string pointColumn2;
			string pointColumn3;
			string pointColumn4;
			string pointColumn;

			int counter = 0;
			int savedCounter = 0;

			savedCounter = listOfPoints.Count;
			counter = 0;
			for (int i = 0; i < listOfPoints.Count; i += 4)
			{
				counter++;
				if (savedCounter > 4)
				{
					pointColumn1 = " " + (getPaddedValue(listOfPoints[0 + i].X.ToString(), 7) + getPaddedValue(listOfPoints[0 + i].Y.ToString(), 7));
					pointColumn2 = " " + (getPaddedValue(listOfPoints[1 + i].X.ToString(), 7) + getPaddedValue(listOfPoints[1 + i].Y.ToString(), 7));
					pointColumn3 = " " + (getPaddedValue(listOfPoints[2 + i].X.ToString(), 7) + getPaddedValue(listOfPoints[2 + i].Y.ToString(), 7));
					pointColumn4 = " " + (getPaddedValue(listOfPoints[3 + i].X.ToString(), 7) + getPaddedValue(listOfPoints[3 + i].Y.ToString(), 7));
					swrite.WriteLine("54" + positionOrdinal + getPaddedValue(actualStation, 9) +
						counter.ToString().PadLeft(2) + pointColumn1 + pointColumn2 + pointColumn3 + pointColumn4);
					savedCounter -= 4;
				}
				else if ((savedCounter <= 4) && (savedCounter > 0))
				{
					string lineValue = "54" + positionOrdinal + getPaddedValue(actualStation, 9) + counter.ToString().PadLeft(2);
					for (int j = 0; j < savedCounter; j++)
					{
						pointColumn = " " + (getPaddedValue(listOfPoints[i + j].X.ToString(), 7) + getPaddedValue(listOfPoints[i + j].Y.ToString(), 7));
						lineValue += pointColumn;
					}
					swrite.WriteLine(lineValue);
				}
			}
		}

		/// <summary>
		/// Turns a decimal text into thousandths. Dots become commas before parsing with the
		/// current culture, so under a comma culture "1.234" reads as 1.234 and gives 1234.
		/// Math.Round rounds halves to even. Zero is written as 0000, and PadLeft never shortens a
		/// value wider than padValue.
		/// </summary>
		private static string getPaddedValue(string inputString, int padValue)
		{
			double value = System.Math.Round((double.Parse(inputString.Replace('.', ',')) * 1000), 0);
			string valueString = value.ToString();
			if (value == 0)
			{
				valueString = "0000";
			}
			return valueString.PadLeft(padValue, ' ');
		}
		#endregion methods
	}
}
