/*
 * Writes measured lengths or areas as fixed-width DA11 records into a windows-1252 text file.
 * exportDA11 reads a flat list in groups of five entries per station and writes a project header
 * once. For each station it writes an object header, then one line per four coordinate values (two
 * points), and closes the station with an "H" line whose reference it collects. When the position
 * name changes, and at the end, the collected references become type 23 lines or, for curve bands,
 * averaged calculation lines built with createDA11Line. Apart from the project header, every line
 * ends with a page, row letter and sub-number, which all writers advance through
 * testRowCounterSetPage using shared counters passed by reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;

namespace DataExport
{
	public class DA11
	{
		#region membervariables
		/// <summary>
		/// Flags for createDA11Line: Stern is written as "*", leer as a blank, and every other
		/// member by its one-letter name.
		/// </summary>
		public enum Kennzeichen
		{
			Stern,
			H,
			E,
			Z,
			P,
			S,
			leer
		}
		/// <summary>
		/// One entry per closing "H" line of a station: the station value, the six-character
		/// reference of that line, and the station's reduction factor, used later by
		/// addFormula23Data or addCalcResult.
		/// </summary>
		private class stationReference
		{
			public double station;
			public string refrencID;
			public double reductionFaktor;
		}

		public Kennzeichen KennzeichenList;
		#endregion memberVariables

		#region methods
		/// <summary>
		/// Runs before each line is written; the caller then increments rowCounterAppend and uses
		/// it as the sub-number. The wrap test runs before the increment, so sub-numbers go from 0
		/// to 9: at 8 nothing changes and the caller makes it 9, and at 9 the row advances and the
		/// value becomes -1, so the next line gets 0. When the row reaches 26, one past Z when
		/// added to 'A', the page number grows and the row returns to 0.
		/// </summary>
		private static void testRowCounterSetPage(ref int rowCounterAppend, ref int rowCounter, ref int tempPageNum)
		{
			if (rowCounterAppend > 8)
			{
				rowCounter++;
				rowCounterAppend = -1;
			}
			if (rowCounter == 26)
			{
				tempPageNum++;
				rowCounter = 0;
			}
		}

        /// <summary>
        /// Completes a line that already holds the fixed prefix. Each value is formatted with three
        /// decimals in the current culture and its commas are removed, so under a comma culture
        /// 12.345 becomes 12345. The value is then left-padded to six characters; PadLeft does not
        /// cut wider values.
        /// </summary>
        private static void createDataLine(ref string lineString, char actualRowCharacter, int tempPageNum, int rowCounterAppend, string indicatorValue, double firstX, double firstY, double secondX, double secondY)
		{
			//x-Wert erste Koordinate
			lineString += string.Format("{0:F3}", firstX).
				Replace(",", "").PadLeft(6, ' ');
			//y-Wert erste Koordinate
			lineString += " " + string.Format("{0:F3}", firstY).
				Replace(",", "").PadLeft(6, ' ');
			//Wenn das zweite, von der Stationierung stammende Messwert 9.999.999 ist, werden Kennzeichen und Leerzeichen eingefügt.
			if (secondX == 9999999F)
			{
				// A secondX of 9999999 marks a missing second point. The float literal holds this
				// value exactly, so it equals the double the caller passes. Fifteen characters
				// replace the second pair. In the "=" case the marker is the first of them, so the
				// Contains check below does not append it a second time.
				if (indicatorValue == "=")
				{
					lineString += "="+"       ";
				}
				else
				{
					lineString += "        ";
				}
				lineString += "       ";
			}
			else
			{
				lineString += " " + string.Format("{0:F3}", secondX).
				        Replace(",", "").PadLeft(6, ' ');
				lineString += " " + string.Format("{0:F3}", secondY).
				        Replace(",", "").PadLeft(6, ' ');
			}
			if (!lineString.Contains("=")) // die Kennzeichnung in der letzten Linie darf nicht überschrieben werden
			{
				lineString += indicatorValue;
			}
			// Reference layout is four-digit page, row letter and sub-number; page 3, row C, sub 5
			// gives 0003C5.
			lineString += tempPageNum.ToString().PadLeft(4, '0');
			lineString += actualRowCharacter.ToString() + rowCounterAppend.ToString();
		}

		/// <summary>
		/// Writes the "*" comment line that names the station and, if x values were shifted, a
		/// second comment line stating the shift. On entry the caller has already reserved a
		/// reference slot. Each line written here uses the current slot and reserves the next, so
		/// the data line that follows gets a fresh reference. Here baseNumber is the character code
		/// of row A, not a page. A moduleID other than 0 or 1 leaves the name text empty.
		/// </summary>
		private static void writeObjectHeader(StreamWriter swrite, ref char locPageChar,
			ref int rowCounterAppend, ref int rowCounter, ref int tempPageNum,
			int baseNumber, int moduleID, string actualStation, string positionName, 
			double xOffset, bool negativeIndicator)
		{
			string xOffsetHeader = "";
			string xOffsetData = "";
			string nameText = "";
			string actualDataLine = "";

			if (moduleID == 0) // Länge
			{
				nameText = "Laengen an der Station " + actualStation.ToString();
				nameText = nameText.PadRight(56, ' ');
				actualDataLine += "11" + positionName.PadRight(9, ' ') + " *" + nameText;
			}
			else if (moduleID == 1) // Fläche
			{
				nameText = "Flaechen an der Station " + actualStation.ToString();
				nameText = nameText.PadRight(56, ' ');
				actualDataLine += "11" + positionName.PadRight(9, ' ') + " *" + nameText;
			}
			actualDataLine += tempPageNum.ToString().PadLeft(4, '0');
			actualDataLine += locPageChar.ToString() + rowCounterAppend.ToString();
			swrite.WriteLine(actualDataLine);
			testRowCounterSetPage(ref rowCounterAppend, ref rowCounter, ref tempPageNum);
			locPageChar = Convert.ToChar(baseNumber + rowCounter);
			rowCounterAppend++;

			//wenn die Linie einen negativen x-Wert enthält, muss dies in die Kopfzeile eingetragen werden
			if (negativeIndicator) 
			{
				// With a first x of -2.5, xOffset is 2.5 and the text reads "Punkte um 2.500
				// verschoben", with the decimal separator set by the current culture, padded to 56
				// characters.
				xOffsetHeader = "Punkte um " + string.Format("{0:F3}", xOffset) + " verschoben";
				xOffsetHeader = xOffsetHeader.PadRight(56, ' ');
				xOffsetData = "11" + positionName.PadRight(9, ' ') + " *" + xOffsetHeader;
				xOffsetData += tempPageNum.ToString().PadLeft(4, '0');
				xOffsetData += locPageChar.ToString() + rowCounterAppend.ToString();
				swrite.WriteLine(xOffsetData);
				testRowCounterSetPage(ref rowCounterAppend, ref rowCounter, ref tempPageNum);
				locPageChar = Convert.ToChar(baseNumber + rowCounter);
				rowCounterAppend++;
			}
		}

		/// <summary>
		/// Keeps the signature without the curve-band switch. It always writes type 23 closing
		/// lines and drops the success result.
		/// </summary>
		public static void exportDA11(ArrayList arr, string fileName, String positionName,
			string maskString, int pageNumber, int moduleID, bool isSegment, bool isREB1979,
			string projectName)
		{
			exportDA11(arr, fileName, positionName, maskString, pageNumber, moduleID, isSegment, isREB1979, false, projectName);
		}

        /// <summary>
        /// Exportiert DA11 Informationen
        /// </summary>
        /// <param name="arr">Der Messdatenarray</param>
        /// <param name="fileName">Exportdateiname</param>
        /// <param name="positionName">Positionsname</param>
        /// <param name="maskString">Nummerierungsmaske</param>
        /// <param name="pageNumber">Position Ordinalzahl</param>
        /// <param name="moduleID">0- Länge; 1- Fläche</param>
        /// <param name="isSegment">Quelldateityp</param>
        /// <param name="isREB1979">Quelldateityp</param>
        /// <param name="isCurveBand">Quelldateityp</param>
        /// <param name="projectName">Projektnamen</param>
        /// <returns></returns>
		public static bool exportDA11(ArrayList arr, string fileName, String positionName,
			string maskString, int pageNumber, int moduleID, bool isSegment, bool isREB1979,
            bool isCurveBand, string projectName)
		{

            bool negativeIndicator = false;//negativer Indikator um Pkte Verschiebung
            bool positiveIndicator = false;//positiver Indikator um Negative nach Verschiebung zu machen
            // baseNumber is the running page number, starting at pageNumber, while basePage is the
            // character code of row A. The helper calls below pass them crosswise: basePage goes
            // into their baseNumber parameter and baseNumber into tempPageNum.
            int baseNumber = pageNumber;
            int basePage = 65; //A
            int rowCounter = 0; //Zaehler Zeile(1-25)
			// Starts at -1 so that the first increment yields sub-number 0.
			int rowCounterAppend = -1; // Zaehler fuer Ordinalzahl hintere Spalten
            int padWidth = 0;
            char locPageChar = 'A';

			double stationZero = 0;//Nullpunkt zur Stationierung
			double xOffset = 0;//Wert zu dem die x-Koordinaten verschoben werden(wenn negativeIndicator)
			double actualx = 0;
			double actualy = 0;
			double actual2x = 0;
			double actual2y = 0;

			string oldPositionName = "";
			string actualStation = "";
			ArrayList edges = new ArrayList();
			string[] station = new string[0];
			List<stationReference> formula23Data = new List<stationReference>();
			string[] tempPositionName;

            tempPositionName = positionName.Split('.');
			// Schleife zum Ausgeben der Daten und anhängen der Nullen fuer den Speicherstring
            string[] maskStringSplited = maskString.Split('.');
            int indexer = 0;
            if(maskStringSplited.Length>=tempPositionName.Length)
            {
                // Pads each name part, counted from the right, to the width of the matching mask
                // part, then joins the parts without dots. With mask "00.000" and name "1.2" the
                // result is " 1  2". When the mask has one more part than the name, its last part
                // is skipped, so "0.00.000" turns "1.2" into "1 2". A mask with fewer parts leaves
                // the name unpadded.
                for (int x = 0; x < tempPositionName.Length; x++)
                {
                    if (maskStringSplited.Length - tempPositionName.Length == 0)
                    {
                        indexer = maskStringSplited.Length - 1 - x;
                    }
                    else if (maskStringSplited.Length - tempPositionName.Length == 1)
                    {
                        indexer = maskStringSplited.Length - 2 - x;
                    }
                    int maskFieldLength = maskStringSplited[indexer].ToString().Length;
                    padWidth = maskFieldLength;
                    tempPositionName[tempPositionName.Length - 1 - x] = tempPositionName[tempPositionName.Length - 1 - x].ToString().PadLeft(Int32.Parse(padWidth.ToString()), ' ');
                }
            }		
			positionName = "";
			for (int y = 0; y < tempPositionName.Length; y++)
			{
				positionName += tempPositionName[y].ToString();
			}

            StreamWriter swrite=null;
            try
            {
                // Overwrites any existing file; if the file cannot be opened, the export returns
                // false and writes nothing.
                swrite = new StreamWriter(fileName, false, Encoding.GetEncoding("windows-1252"));
            }
            catch
            {
                return false;
            }

            #region DA11
            // Each station uses five consecutive entries. Offset 0 holds the station and offset 4
            // the edge or coordinate list. Non-segment data keeps the position name at 2 and the
            // reduction factor at 3, while segment data keeps the reduction factor at 2.
            for (int arrIndex = 0; arrIndex < arr.Count; arrIndex += 5)
			{
                //das Positionsnummern Muster(positionName) an die des aktuell bearbeiteten DataTable Rows anfuegen
				if (!isSegment)
				{
					// Non-segment data carries its own position name per station, padded with the
					// same mask rules as above.
					string localTempPositionName = arr[arrIndex + 2].ToString();
					tempPositionName = localTempPositionName.Split('.');
					if (maskStringSplited.Length >= tempPositionName.Length)
					{
						for (int x = 0; x < tempPositionName.Length; x++)
						{
							if (maskStringSplited.Length - tempPositionName.Length == 0)
							{
								indexer = maskStringSplited.Length - 1 - x;
							}
							else if (maskStringSplited.Length - tempPositionName.Length == 1)
							{
								indexer = maskStringSplited.Length - 2 - x;
							}
							int maskFieldLength = maskStringSplited[indexer].ToString().Length;
							padWidth = maskFieldLength;
							tempPositionName[tempPositionName.Length - 1 - x] = tempPositionName[tempPositionName.Length - 1 - x].ToString().PadLeft(Int32.Parse(padWidth.ToString()), ' ');
						}
					}
					positionName = "";
					for (int y = 0; y < tempPositionName.Length; y++)
					{
						positionName += tempPositionName[y].ToString();
					}
				}
				
				// Neustart beim Namenswechsel nach den ersten Durchgang
				if (arrIndex == 0)
				{
					oldPositionName = positionName;
				}
				// On a change of position, the references collected for the previous position are
				// written under its old name before collection restarts, so closing lines never
				// mix two positions.
				if (positionName != oldPositionName)
				{
					if (!isCurveBand)
					{
						addFormula23Data(swrite, formula23Data, ref basePage, ref rowCounter, 
							ref rowCounterAppend, ref locPageChar, oldPositionName, ref baseNumber);
					}
					else
					{
						addCalcResult(swrite, formula23Data, ref basePage, ref rowCounter, ref rowCounterAppend,
							ref locPageChar, oldPositionName, ref baseNumber);
					}
					formula23Data.Clear();
					oldPositionName = positionName;
				}

                // Pruefinformation zur Information am Anfang der ersten Seite
				if (isREB1979)
				{
					if (arrIndex == 0)
					{
						positiveIndicator = false;
						if (projectName.Length > 60)
						{
							projectName = projectName.Remove(60);
						}
						projectName = projectName.PadRight(60, ' ');
						// Twenty fixed characters plus the project name cut or padded to 60 give
						// an 80-character header line.
						swrite.WriteLine("00        23.003    " + projectName);
					}
				}
				else
				{
					if (arrIndex == 0)
					{
						positiveIndicator = false;
						if (projectName.Length > 51)
						{
							projectName = projectName.Remove(51);
						}
						projectName = projectName.PadRight(51, ' ');
						// The name is cut to 51 here because nine more fixed characters follow, so
						// this header also totals 80 characters.
						swrite.WriteLine("00        23.0032009" + projectName + "1122PPPPI");
					}
				}

				//Pruefung des Namenssatzes auf negativen Index
				if (positiveIndicator)
				{
					double checkHelper = (double.Parse(arr[arrIndex].ToString()) + stationZero);
					actualStation = checkHelper.ToString();
				}
				else
				{
					actualStation = arr[arrIndex].ToString();
				}
				edges = (ArrayList)arr[arrIndex + 4];
                ArrayList groupByX = new ArrayList();
				
				// Aufbereitung der Koordinaten passend für das erwartete Format
                if (isSegment)
                {
                    // For segment data, fields 7 to 10 of each edge hold start x, start y, end x
                    // and end y. They are flattened into groupByX, four numbers per edge.
                    for (int i = 0; i < edges.Count; i++)
                    {
                        station = (string[])edges[i];
                        if (i == 0)
                        {
                            groupByX.Add(double.Parse(station[7].ToString()));//anfang
                            groupByX.Add(double.Parse(station[8].ToString()));//anfang
                            groupByX.Add(double.Parse(station[9].ToString()));//ende
                            groupByX.Add(double.Parse(station[10].ToString()));//ende
                        }
                        else
                        {
                            groupByX.Add(double.Parse(station[7].ToString()));//anfang
                            groupByX.Add(double.Parse(station[8].ToString()));//anfang
                            groupByX.Add(double.Parse(station[9].ToString()));//ende
                            groupByX.Add(double.Parse(station[10].ToString()));//ende
                        }
                    }
                }
                else
                {
                    // Non-segment data already holds a flat x, y, x, y list.
                    groupByX = (ArrayList)arr[arrIndex + 4];
                }
				
				// Estimated line count for the station: one line per four values by integer
				// division, plus four. For example, 22 values give 5 + 4 = 9.
				double listlength = ((groupByX.Count) / 4) + 4;
                double remainingLength = 0;
				if (rowCounterAppend == -1)
				{
					// Space left on the page is nine per row letter from the current row to Z,
					// plus the rest of the current row once it is started. With row 3 and
					// sub-number 4 this is 23 * 9 + 5 = 212.
					remainingLength = (91 - (basePage + rowCounter)) * 9; //die zu überprüfende Länge der Messdaten
				}
				else
				{
					remainingLength = ((91 - (basePage + rowCounter)) * 9) + (9 - rowCounterAppend); //die zu überprüfende Länge der Messdaten
				}
				if (listlength > remainingLength)
				{
					// If the estimate does not fit, the station's lines begin on a new page at row
					// A.
					baseNumber++;
					rowCounter = 0;
					basePage = 65;
				}
				for (int i = 0; i < groupByX.Count; i += 4)
				{
					// Reserves the next reference slot. In the first iteration the object header
					// takes this slot and reserves another one for the data line.
					testRowCounterSetPage(ref rowCounterAppend, ref rowCounter, ref baseNumber);

					locPageChar = Convert.ToChar(basePage + rowCounter);
					rowCounterAppend++;

					string firstChar = " ";
					string padding = "         ";
					string indicatorValue = " ";
					// The closing line is the one starting at the last four values, or at the last
					// two when the count leaves a lone pair. It is flagged H, carries 1000 in the
					// padding field and ends with "=". Other lines get "-" for lengths and a blank
					// for areas.
					if (i != groupByX.Count - 2 && i != groupByX.Count - 4)
					{
						firstChar = " ";
						padding = "         ";
						if (moduleID == 0)
						{
							indicatorValue = "-";
						}
						else
						{
							indicatorValue = " ";
						}
					}
					else
					{
						padding = "     1000";
						firstChar = "H";
						indicatorValue = "=";
					}
					// Fixed prefix: record type 11, the position name in nine columns, the H flag
					// column, blanks, then 21 for lengths or 22 for areas.
					string localLineValue = "11" + positionName.PadRight(9, ' ') + " " + firstChar + "                ";
					if (moduleID == 0)
					{
						localLineValue += "21";
					}
					else if (moduleID == 1)
					{
						localLineValue += "22";
					}
					//harte Leerzeichen am Ende
					localLineValue += padding + " ";

					// x-Wert am Anfang der ersten Seite
					if (i == 0)
					{
						// For REB 1979 data only, a negative first x shifts every x of this
						// station by its negation. A first x of -2.5 gives xOffset 2.5, so x
						// values -2.5 and 1.0 are written as 0.0 and 3.5.
						if (isREB1979)
						{
							if (double.Parse(groupByX[0].ToString()) < 0)
							{
								xOffset = -(double.Parse(groupByX[0].ToString()));
								negativeIndicator = true;
							}
							else
							{
								negativeIndicator = false;
							}
						}
						else
						{
							negativeIndicator = false;
						}
						writeObjectHeader(swrite, ref locPageChar, ref rowCounterAppend, ref rowCounter,
							ref baseNumber, basePage, moduleID, actualStation, positionName, xOffset,
							negativeIndicator);
					}
					actualx = double.Parse(groupByX[i].ToString());
					actualy = double.Parse(groupByX[i + 1].ToString());
					if (negativeIndicator)
					{
						actualx += xOffset;
					}
					if (i + 2 < groupByX.Count)
					{
						actual2x = double.Parse(groupByX[i + 2].ToString());
						actual2y = double.Parse(groupByX[i + 3].ToString());
						if (negativeIndicator)
						{
							actual2x += xOffset;
						}
					}
					else
					{
						// No second pair is left, so the sentinel tells createDataLine to blank
						// the second columns.
						actual2x = 9999999;
					}
					createDataLine(ref localLineValue, locPageChar, baseNumber, rowCounterAppend, indicatorValue,
						actualx, actualy, actual2x, actual2y);

					swrite.WriteLine(localLineValue);
					if (firstChar == "H")
					{
						stationReference actualStationRef = new stationReference();

						// Each H line records its station (0 if the text does not parse), its own
						// reference and the reduction factor; these later feed the type 23 or
						// calculation lines.
						double.TryParse(actualStation, out actualStationRef.station);
						actualStationRef.refrencID = baseNumber.ToString().PadLeft(4, '0') +
							locPageChar.ToString() + rowCounterAppend.ToString();
						if (!isSegment)
						{
							double.TryParse(arr[arrIndex + 3].ToString(), out actualStationRef.reductionFaktor);
						}
						else
						{
							double.TryParse(arr[arrIndex + 2].ToString(), out actualStationRef.reductionFaktor);
						}
						formula23Data.Add(actualStationRef);
					}
				}
            }
			// Writes the references of the last position, which the name-change check never
			// reaches.
			if (!isCurveBand)
			{
				addFormula23Data(swrite, formula23Data, ref basePage, ref rowCounter, ref rowCounterAppend,
					ref locPageChar, positionName, ref baseNumber);
			}
			else
			{
				addCalcResult(swrite, formula23Data, ref basePage, ref rowCounter, ref rowCounterAppend,
					ref locPageChar, positionName, ref baseNumber);
			}
			swrite.Close();
			return true;

            #endregion DA11
        }

		/// <summary>
		/// Writes one general record: type 11, the position name, a flag column, a nine-column
		/// description, the sign, a six-column factor, a two-column formula code, a 38-column value
		/// text and the reference. The reference is reserved and returned in pageNumber before any
		/// check, so a rejected line still advances the counters. It returns false with errorText
		/// set when the value text is longer than 38 characters.
		/// </summary>
		public static bool createDA11Line(StreamWriter swrite, string positionName, Kennzeichen flag,
			string description, string sign, double factor, string formula, string values,
			ref int rowCounterAppend, ref int rowCounter, ref int tempPageNum, int baseNumber,
			bool isEqualSign, out string pageNumber, out string errorText)
		{
			string firstChar = " ";
			string factorString = factor.ToString();
			string actualDataLine = "";
			errorText = "";
			string keyWord = flag.ToString();
			if (keyWord == "Stern")
			{
				keyWord = "*";
			}
			else if (keyWord == "leer")
			{
				keyWord = " ";
			}
			// The factor is written in thousandths with the fraction cut off, so 1 becomes 1000
			// and 0.2505 becomes 250; formula 91 blanks it below.
			int tempnumber = (int)(factor * 1000);
			factorString = tempnumber.ToString();
			testRowCounterSetPage(ref rowCounterAppend, ref rowCounter, ref tempPageNum);
            char locPageChar = Convert.ToChar(baseNumber + rowCounter);
			rowCounterAppend++;
			pageNumber = tempPageNum.ToString().PadLeft(4, '0') +
				locPageChar.ToString() + rowCounterAppend.ToString();
			if (values.Length > 38)
			{
				errorText = "Werte-Spalte zu lang";
				return false;
			}
			if (isEqualSign)
			{
				values += "=";
			}
			if (formula == "91")
			{
				factorString = "";
			}
			try
			{
				actualDataLine = "11" + positionName.PadRight(9, ' ') + firstChar + keyWord.PadRight(1, ' ') +
					description.PadRight(9, ' ') + sign.PadRight(1, ' ') + factorString.PadLeft(6, ' ') +
					formula.PadLeft(2, ' ') + values.PadRight(38, ' ') + pageNumber;
			}
			catch
			{
				return false;
			}
			swrite.WriteLine(actualDataLine);
			return true;
		}

		/// <summary>
		/// For each neighbouring pair of collected stations, writes a calculation line and a
		/// K-factor line, both with formula code 91. Fewer than two stations write nothing. The
		/// results of createDA11Line are not checked.
		/// </summary>
		private static void addCalcResult(StreamWriter swrite,
			List<stationReference> stationRefs, ref int baseNumber,
			ref int rowCounter, ref int rowCounterAppend, ref char actualRowCharacter,
			string positionName, ref int tempPageNum)
		{
			string actualCalcLine = "";
			double partLength = 0;
			string partLengthString = "";
			string strStationRef1 = "";
			string strStationRef2 = "";
			string strStation = "";
			string tempPageNumString = "";
			Kennzeichen keyWord = Kennzeichen.leer;
			string returnValue = "";

			for (int i = 1; i < stationRefs.Count; i++)
			{
				// Stations 10 and 25 with references 0001A3 and 0001B2 give
				// "(0001A3+0001B2)/2*15.000*" with description 25.000. The trailing * is followed
				// at once by the K-factor line.
				partLength = stationRefs[i].station - stationRefs[i - 1].station;
				partLengthString = string.Format("{0:0.000}", partLength);
				strStationRef1 = string.Format("{0:0.00000000}", stationRefs[i].reductionFaktor);
				strStationRef2 = string.Format("{0:0.00000000}", stationRefs[i - 1].reductionFaktor);
				strStation = string.Format("{0:0.000}", stationRefs[i].station);
				actualCalcLine = "(" + stationRefs[i - 1].refrencID + "+" + stationRefs[i].refrencID.ToString() + ")/2*" + partLengthString + "*";
                createDA11Line(swrite, positionName, keyWord, strStation, "", 1, "91", actualCalcLine,
					ref rowCounterAppend, ref rowCounter, ref tempPageNum, baseNumber, false,
					out tempPageNumString, out returnValue);
				// Only the K-factor line of the last pair is flagged Z; all earlier lines keep a
				// blank flag.
				if (i == stationRefs.Count - 1)
				{
					keyWord = Kennzeichen.Z;
				}
				// Averages the two reduction factors, each with eight decimals; isEqualSign
				// appends "=" after the expression.
				actualCalcLine = "(" + strStationRef1 + "+" + strStationRef2 + ")/2";
                createDA11Line(swrite, positionName, keyWord, "K-Faktor", "", 1, "91", actualCalcLine,
					ref rowCounterAppend, ref rowCounter, ref tempPageNum, baseNumber, true,
					out tempPageNumString, out returnValue);
			}
		}

		/// <summary>
		/// Writes one type 23 line per collected station: the station with three decimals and
		/// commas removed, right-aligned in nine columns, then the reference of its H line. Only
		/// the last line carries "=". An empty list writes nothing.
		/// </summary>
		private static void addFormula23Data(StreamWriter swrite,
			List<stationReference> stationRefs, ref int baseNumber,
			ref int rowCounter, ref int rowCounterAppend, ref char actualRowCharacter,
			string positionName, ref int tempPageNum)
		{
			string actualDataLine;
			for (int i = 0; i < stationRefs.Count; i++)
			{
				testRowCounterSetPage(ref rowCounterAppend, ref rowCounter, ref tempPageNum);
				actualRowCharacter = Convert.ToChar(baseNumber + rowCounter);
				rowCounterAppend++;
				actualDataLine = "11" + positionName.PadRight(9, ' ') + "                  23";
				string station = string.Format("{0:0.000}", stationRefs[i].station);
				actualDataLine += station.Replace(",", "").PadLeft(9, ' ') + " ";
				actualDataLine += stationRefs[i].refrencID.PadLeft(6, ' ');
				if (i != stationRefs.Count - 1)
				{
					actualDataLine += "                      ";
				}
				else
				{
					actualDataLine += "=                     ";
				}
				actualDataLine += tempPageNum.ToString().PadLeft(4, '0');
				actualDataLine += actualRowCharacter.ToString() + rowCounterAppend.ToString();
				swrite.WriteLine(actualDataLine);
			}
		}
		#endregion methods
	}
}
