/*
 * Writes survey profile data as fixed-column REB text and writes plain text lists of segment and
 * interpolation data. XMLHorizonToREB walks the station table in station order and looks up each
 * station's horizon and point rows through mainForm queries. It writes a header record, up to four
 * offset/elevation pairs per line, and a trailer. str_format turns each number into a
 * right-aligned integer field. addFormula23Data keeps its row letter, row counter and page number
 * in ref parameters, so consecutive calls continue one numbering. asciiToOrdinal reshapes
 * dash-separated strings into 7-character fields.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

/// <summary>
/// Summary description for Konvertierung.
/// </summary>
namespace BELVOLIO.Datenhaltung
{
	internal partial class Konvertierung
	{
		/// <summary>
		/// Erstellt eine REB Datei. Die bestehende Datei wird immer überschrieben!
		/// </summary>
		/// <param name="xmlPath">Dateiname der XML Datei aus der die Profildaten ausgelesen werden.</param>
		/// <param name="rebPathFile">Dateiname der Ziel REB Datei.</param>
		/// <param name="horizonName">Name des Horizontes.</param>
		/// <param name="stationSections">Datentable der Stationen. Die Datatable muss den Aufbau der l_stat_sections (isybau) haben.</param>
		/// <param name="pointNames">Datentable der Punkte. Die Datatable muss den Aufbau der l_000 (isybau) haben.</param>
		public void XMLHorizonToREB(string xmlPath, string rebPathFile, string horizonName, DataTable stationSections, DataTable pointNames)
		{
			string statKm = "";
			DataRow newSectionRow = null;
			DataTable horizonTable = new DataTable();
			DataTable pointTable = new DataTable();
			DataTable filteredPointTable = new DataTable();
			DataTable filteredSortedPointTable = new DataTable();
			// Datei Table nach Station sortieren
			StreamWriter rebWriter = null;
			try
			{
				// Code page 1252 is used, and false overwrites any existing file; if opening
				// fails, a message box is shown and nothing is written.
				rebWriter = new StreamWriter(rebPathFile, false, System.Text.Encoding.GetEncoding(1252));
			}
			catch (Exception ex)
			{
				MessageBox.Show("Fehler beim Ausgabe der Datei : " + rebPathFile + '\n' + ex.Message,
					Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The header goes out once before any station; the matching trailer follows the loop.
			rebWriter.Write("BV3 5R1037 GE ");	//"DVW Datei - B.4 Punktdatei 37" "040811 090000 GE 15"
			rebWriter.WriteLine();
			// sortieren "Station"
			DataView sortStatView = new DataView(stationSections);
			// The DataView sorts on the Station column, so output lines come out in ascending
			// station order.
			sortStatView.Sort = "Station";
			for (int k = 0; k < sortStatView.Count; k++)
			{
				newSectionRow = null;
				// The station stays text here and is parsed with the current culture each time a
				// line is written.
				statKm = sortStatView[k]["Station"].ToString();
				// Tabelle neu aufbauen
				pointTable = new DataTable();
				DataColumn distCol = pointTable.Columns.Add("Station", typeof(string));
				DataColumn elCol = pointTable.Columns.Add("Elevation", typeof(string));

				// Doubling single quotes keeps a horizon name that contains ' a literal inside the
				// filter expression; a station with no matching horizon rows writes no lines.
				horizonTable = this.mainForm.createFilteredSortedDataTable("isybau_profdata", "key_station = " + sortStatView[k]["STAT_NR"].ToString() + " AND h_name = '" + horizonName.Replace("'", "''") + "'",
					"h_point_id", "", null);
				// wenn keine Verknüpfung dann springe zum nächsten Horizont
				if (horizonTable.Rows.Count > 0)
				{
					filteredPointTable = new DataTable();
					DataColumn fdistCol = filteredPointTable.Columns.Add("Station", typeof(double));
					DataColumn felCol = filteredPointTable.Columns.Add("Elevation", typeof(double));
					// The view exists before rows are added, but a DataView keeps its sort live,
					// so reading it later lists points by ascending offset whatever order they
					// were added in.
					DataView filteredPointView = new DataView(filteredPointTable);
					filteredPointView.Sort = "Station";

					for (int l = 0; l < pointNames.Rows.Count; l++)
					{
						//filter point with name
						filteredSortedPointTable = this.mainForm.createFilteredSortedDataTable("l_000", "P_KENNUNG = '"
							+ horizonTable.Rows[0]["key_point"].ToString().Replace("'", "''") + "'", "Station", "", null);
						for (int m = 0; m < filteredSortedPointTable.Rows.Count; m++)
						{
							// The first row whose trimmed P_NR matches is taken and the break
							// stops the search, so each pointNames row adds at most one point; a
							// number with no match adds none.
							if (filteredSortedPointTable.Rows[m]["P_NR"].ToString().Trim() == pointNames.Rows[l]["P_NR"].ToString().Trim())
							{
								newSectionRow = filteredPointTable.NewRow();
								// double.Parse follows the current culture; text that does not
								// parse throws out of the method.
								newSectionRow["Station"] = double.Parse(filteredSortedPointTable.Rows[m]["Station"].ToString());
								newSectionRow["Elevation"] = double.Parse(filteredSortedPointTable.Rows[m]["Elevation"].ToString());
								filteredPointTable.Rows.Add(newSectionRow);
								break;
							}
						}
					}
					if (filteredPointTable.Rows.Count > 0)
					{
						//Sortierte Tabelle abfüllen
						for (int n = 0; n < filteredPointView.Count; n++)
						{
							// The sorted doubles are copied back as current-culture strings, which
							// is why the offset parse below swaps '.' for the culture's separator.
							newSectionRow = pointTable.NewRow();
							newSectionRow["Station"] = filteredPointView[n]["Station"].ToString();
							newSectionRow["Elevation"] = filteredPointView[n]["Elevation"].ToString();
							pointTable.Rows.Add(newSectionRow);
						}
						int currentPointNumber = 1;
						int pointsLeft = pointTable.Rows.Count;
						for (int i = 0; i < pointTable.Rows.Count; i += 4)
						{
							// Only more than four remaining points take this branch; exactly four
							// fall to the else branch and are padded like a short line. A full
							// line here is 5+7+9+2+4×15 = 83 characters when every field fits its
							// width, and it is not padded.
							if (pointsLeft > 4)
							{
								rebWriter.Write("BV300");
								rebWriter.Write(horizonName.PadLeft(7, ' '));
								// The station is multiplied by 1000 and rounded; for example 1.25
								// gives 1250, right-aligned in 9 columns.
								rebWriter.Write(str_format((double.Parse(statKm)) * 1000, 9));
								rebWriter.Write((currentPointNumber.ToString()).PadLeft(2, ' '));
								// The offset's '.' is swapped for the current culture's
								// decimal separator before parsing. The elevation is parsed
								// unchanged. For example, 12,345 m × 1000 gives 12345,
								// right-aligned in 8 columns.
								rebWriter.Write(str_format((double.Parse(pointTable.Rows[i]["Station"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) * 1000, 8));
								rebWriter.Write(str_format((double.Parse(pointTable.Rows[i]["Elevation"].ToString())) * 1000, 7));

								rebWriter.Write(str_format((double.Parse(pointTable.Rows[i + 1]["Station"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) * 1000, 8));
								rebWriter.Write(str_format((double.Parse(pointTable.Rows[i + 1]["Elevation"].ToString())) * 1000, 7));
								rebWriter.Write(str_format((double.Parse(pointTable.Rows[i + 2]["Station"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) * 1000, 8));
								rebWriter.Write(str_format((double.Parse(pointTable.Rows[i + 2]["Elevation"].ToString())) * 1000, 7));
								rebWriter.Write(str_format((double.Parse(pointTable.Rows[i + 3]["Station"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) * 1000, 8));
								rebWriter.Write(str_format((double.Parse(pointTable.Rows[i + 3]["Elevation"].ToString())) * 1000, 7));
								rebWriter.WriteLine();
								// Counters advance only here. The else branch handles at most four
								// remaining points, so i+4 then reaches the row count and that
								// line is the last one.
								pointsLeft = pointsLeft - 4;
								currentPointNumber = currentPointNumber + 1;
							}
							else if (pointsLeft <= 4 && pointsLeft > 0)
							{
								// The line is built as one string so it can be padded to 80
								// characters as a whole.
								string stringToWrite = "BV300";
								stringToWrite = stringToWrite + horizonName.PadLeft(7, ' ');
								stringToWrite = stringToWrite + str_format((double.Parse(statKm)) * 1000, 9);
								stringToWrite = stringToWrite + (currentPointNumber.ToString()).PadLeft(2, ' ');
								for (int j = 0; j < pointsLeft; j++)
								{
									stringToWrite = stringToWrite + str_format((double.Parse(pointTable.Rows[i + j]["Station"].ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))) * 1000, 8);
									stringToWrite = stringToWrite + str_format((double.Parse(pointTable.Rows[i + j]["Elevation"].ToString())) * 1000, 7);
								}
								rebWriter.Write(stringToWrite.PadRight(80, ' '));
								rebWriter.WriteLine();
							}
						}
					}
				}
			}
			// The trailer has no line break after it; Close flushes the buffered lines to disk.
			rebWriter.Write("BV9 6E1037");
			rebWriter.Close();
		}

		/// <summary>
		/// Functionsbausteine werden ermittelt.
		/// </summary>
		/// <param name="swrite"></param>
		/// <param name="stationLinks"></param>
		/// <param name="baseNumber"></param>
		/// <param name="rowCounter"></param>
		/// <param name="actualRowCharacter"></param>
		/// <param name="positionName"></param>
		/// <param name="tempPageNum"></param>
		private void addFormula23Data(StreamWriter swrite, ArrayList stationLinks, ref int baseNumber, ref int rowCounter,
			ref char actualRowCharacter, string positionName, ref int tempPageNum)
		{
			string newRowString = "";
			// stationLinks holds consecutive start/end pairs; an odd count makes i + 1 run past
			// the end.
			for (int i = 0; i < stationLinks.Count; i += 2)
			{
				// The wrap is checked before the letter is computed. With baseNumber 65, counters
				// 0 to 25 give A to Z; the 27th row starts a new page at A again, even across
				// calls.
				if (rowCounter == 26)
				{
					tempPageNum++;
					rowCounter = 0;
				}
				// baseNumber is the character code of the first row letter.
				actualRowCharacter = Convert.ToChar(baseNumber + rowCounter);
				rowCounter++;
				//Schreiben--------------------------------------------------------
				//Positionsbezeichnung
				newRowString = "  RC 2 3   22" + positionName.PadRight(9, ' ') + "PC";
				//Startstation
				newRowString = newRowString + stationLinks[i].ToString().Replace(".", "").PadLeft(9, ' ') + "????????";
				//Endstation
				newRowString = newRowString + stationLinks[i + 1].ToString().PadLeft(6, ' ');
				//ID -10 /11
				if (i != stationLinks.Count - 2)
				{
					newRowString = newRowString + "10";
				}
				else
				{
					newRowString = newRowString + "11";
				}
				//Funktionsseitenzähler
				newRowString = newRowString + tempPageNum.ToString().PadLeft(4, '0');
				//Zeile
				newRowString = newRowString + actualRowCharacter.ToString() + "0";
				swrite.WriteLine(newRowString);
			}
		}

		/// <summary>
		/// Erstellt RC 1 3 eine Kaenle/Leitung ist in der Detailabteilung.
		/// </summary>
		/// <param name="arr"></param>
		/// <param name="fileName"></param>
		/// <param name="positionOrdinal"></param>
		/// <param name="positionName"></param>
		public void exportSegmentList(ArrayList arr, string fileName, string positionOrdinal, string positionName)
		{
			StreamWriter swrite = null;
			string station = "";
			string newRowString = "";
			ArrayList detailParameters = new ArrayList();
			try
			{
				// The file is overwritten in UTF-8 under projDir; if opening fails the method
				// returns without a message.
				swrite = new StreamWriter(projDir + "\\" + fileName, false, System.Text.Encoding.UTF8);
			}
			catch (Exception)
			{
				return;
			}
			//Ordinate: PositionOrdinal - Positionsname
			swrite.WriteLine(positionOrdinal + " - " + positionName);
			// arr is a flat list in groups of five: [0] station, [3] a numeric value, [4] an
			// ArrayList of string arrays. Its count must be a multiple of five.
			for (int i = 0; i < arr.Count; i = i + 5)
			{
				// Groups whose value parses to zero under the current culture are skipped.
				if (float.Parse(arr[i + 3].ToString()) != 0)
				{
					station = arr[i].ToString();
					detailParameters = (ArrayList)arr[i + 4];
					for (int j = 0; j < detailParameters.Count; j++)
					{
						string[] detailPArray = (string[])detailParameters[j];
						// Only the first detail row carries the RC 1 3 prefix, the station and
						// element 4; later rows start with ?????. Each array needs at least 11
						// elements, because indices up to 10 are read.
						if (j == 0)
						{
							string tempStatString = "RC 1 3" + station;
							if (tempStatString.Length > 8 && tempStatString.Length < 16)
							{
								tempStatString = tempStatString + "";
							}
							else if (tempStatString.Length >= 16)
							{
								if (tempStatString.Length < 24)
								{
									tempStatString = tempStatString + "";
								}
							}
							newRowString = tempStatString + "?????" + detailPArray[4].ToString();
						}
						else
						{
							newRowString = "?????";
						}
						//Breite
						newRowString = newRowString + " Breite: " + detailPArray[2].ToString();
						//X
						newRowString = newRowString + " X: " + detailPArray[7].ToString();
						//Y
						newRowString = newRowString + " Y: " + detailPArray[8].ToString();
						//Z
						newRowString = newRowString + " Z: " + detailPArray[9].ToString();
						//Kanal/Punktnummer
						newRowString = newRowString + " Nr: " + detailPArray[10].ToString();
						swrite.WriteLine(newRowString);
					}
				}
			}
			swrite.Close();
		}

		/// <summary>
		/// Die Interpolationsliste wird aufgrund der berechneten Punkt und der neuen Kanalachse
		/// erstellt. In diesem Projekt werden nur horizontale Kanalachsen zur Interpolation beruecksichtigt.
		/// </summary>
		/// <param name="firstStation"></param>
		/// <param name="secondStation"></param>
		/// <param name="newStation"></param>
		/// <param name="firstHorList"></param>
		/// <param name="firstPoints"></param>
		/// <param name="secondHorList"></param>
		/// <param name="secPoints"></param>
		/// <param name="newPoints"></param>
		public void exportInterpolationList(string firstStation, string secondStation, string newStation,
			 ArrayList firstHorList, PointF[] firstPoints, ArrayList secondHorList, PointF[] secPoints,
			PointF[] newPoints)
		{
			int firstStatPoint = 0;
			int secStatPoint = 0;
			int newPointCounter = 0;
			// The file name is fixed, so each call replaces the previous export.
			string streamFileName = mainForm.LogDir + "\\" + "Export_Interpolation.txt";
			PointF firstPoint = new PointF();
			PointF secondPoint = new PointF();
			PointF newPoint = new PointF();
			StreamWriter swrite = null;
			//Datei wird erstellt wenn nicht vorhanden
			if (!File.Exists(streamFileName))
			{
				// An empty file is created if none exists; the writer below truncates it in any
				// case.
				FileStream fs = File.Create(streamFileName);
				fs.Close();
			}
			try
			{
				swrite = new StreamWriter(streamFileName, false, System.Text.Encoding.UTF8);
			}
			catch (Exception)
			{
				return;
			}
			swrite.WriteLine("Station berechnet aus/Station mit Abstand/berechnete Station:  " + firstStation
				+ " \\ " + secondStation + " \\ ");
			swrite.WriteLine("Filename\t" + firstStation + ".txt" + " \\ " + secondStation + ".txt" + " \\ " + newStation);
			// Only even indices are read. The values are 1-based point numbers: for i = 4 and
			// firstHorList[4] = "3", firstPoints[2] and newPoints[2] are used. secondHorList needs
			// at least as many entries.
			for (int i = 0; i < firstHorList.Count; i += 2)
			{
				firstStatPoint = int.Parse(firstHorList[i].ToString()) - 1;
				firstPoint = firstPoints[firstStatPoint];

				secStatPoint = int.Parse(secondHorList[i].ToString()) - 1;
				secondPoint = secPoints[secStatPoint];

				newPointCounter = i / 2;
				newPoint = newPoints[i / 2];
				swrite.WriteLine("RC 1 3");
				// Coordinates are written with float ToString in the current culture, with X and Y
				// joined by a backslash.
				swrite.WriteLine("?????" + firstHorList[i].ToString() + " " + firstPoint.X.ToString() + "\\" + firstPoint.Y.ToString() + " " +
					secondHorList[i].ToString() + " " + secondPoint.X.ToString() + "\\" + secondPoint.Y.ToString() + " " +
					newPointCounter.ToString() + " " + newPoint.X.ToString() + "\\" + newPoint.Y.ToString() + " ");
			}
			swrite.Close();
		}

		/// <summary>
		/// Runden - es wird verlangt, wenn gleich Null dann nicht runden
		/// </summary>
		/// <param name="s"></param>
		/// <param name="st"></param>
		/// <returns></returns>
		private string str_format(double s, int st)
		{
			s = System.Math.Round(s, 0);
			string sTemp = s.ToString();
			if (s == 0)
			{
				sTemp = "0";
			}
			return sTemp.PadLeft(st, ' ');
		}

		/// <summary>
		/// Formatiert vorerst nach REB Standard : Beispiel s = 911.5-100.0 ==> s = '    202'
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		private string asciiToOrdinal(string s)
		{
			int first;
			int last;
			string left = "";
			string middle = "";
			string right = "";
			string ret = s;
			try
			{
				first = s.IndexOf("-");
				last = s.LastIndexOf("-");
				// Requiring first > 0 means a leading minus is not treated as a separator.
				if (first > 0)
				{
					// With two separate dashes, "12-3-45" becomes "12" + "   3" + "4" = "12   34";
					// only the first character after the last dash is kept.
					if (last > 0 && first != last)
					{
						left = s.Substring(0, first);
						middle = s.Substring(first + 1, last - first - 1).PadLeft(4, ' ');
						if (s.Length > last + 1)
						{
							right = s.Substring(last + 1, 1);
							ret = left + middle + right;
						}
						else
							ret = left + middle;
					}
				}
				// With one dash, "5-12" becomes " 5  120" and "5-1" becomes "   51"; for "5-" ret
				// is left as it is and the dash is handled below.
				if (first == last && last > 0)
				{
					middle = s.Substring(0, first);
					right = s.Substring(last + 1, s.Length - last - 1);
					if (right.Length > 1)
					{
						ret = middle.PadLeft(2, ' ') + right.PadLeft(4, ' ') + "0";
					}
					if (right.Length == 1)
					{
						ret = middle.PadLeft(4, ' ') + right;
					}
				}
				else if (first == -1 && last == -1)
				{
					// Without a dash, a value shorter than six characters gets a trailing 0:
					// "1234" gives "12340", padded to "  12340".
					if (ret.Length < 6)
					{
						ret = s + "0";
					}
				}
				first = ret.IndexOf("-");
				// A dash at index 0 is not caught here; any later dash triggers the message and
				// becomes '0', so "5-" ends as "50".
				if (first > 0)
				{
					MessageBox.Show("String " + ret + " konnte nicht konvertiert werden! Negative Nummern sind für die REB Datei nicht zulaessig!");
					ret = ret.Replace("-", "0");
				}
				ret = ret.Trim();
				// Only the rightmost seven characters are kept.
				if (ret.Length > 7)
				{
					MessageBox.Show("String " + ret + " erscheint laenger als 7 stellen!");
					ret = ret.Substring(ret.Length - 7, 7);
				}
				ret = ret.PadLeft(7, ' ');
				return ret;
			}
			catch
			{
				// Any exception, such as from a null input, shows this message and returns the
				// input unchanged and unpadded.
				MessageBox.Show("REB-Koordinatenstring konnte nicht konvertiert werden");
				return s;
			}
		}
	}
}
