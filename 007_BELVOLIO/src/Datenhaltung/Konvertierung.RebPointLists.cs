/*
 * Prepares fixed-width 80-column record files in two steps. orderREBFile keeps the lines of one
 * axis and rewrites them, grouped by their two-character record code, into a companion file.
 * retrieveVerticalPoints then walks the code 66 records and collects Y/Z pairs per station and
 * horizon in the shared pointList. Whenever the station or horizon changes, the collected group
 * goes to insertPointsToXMLStream, which runs checkPointListForErrorsAndVertical to log
 * unparsable, out-of-order and same-X (vertical) points into shared result lists and, when storing
 * is requested, outputs the points as XML. retrieveVerticalPoints uses List66, filled by
 * orderREBFile, to detect its last record, so the ordering step must run first.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;
using BELVOLIO.Visualisierung;
using DevExpress.XtraEditors;
using System.Linq;
using DevExpress.XtraSplashScreen;

namespace BELVOLIO.Datenhaltung
{
    partial class Konvertierung
    {
        #region Vertikale Punkte holen und löschen, aktuelle Achse aus Datei extrahieren
        /// <summary>
        /// Scans code 66 records and groups their points by station and horizon. Each finished
        /// group goes to insertPointsToXMLStream with no writer and storing off, so only the error
        /// and vertical checks run and fill the shared result lists; nothing is written.
        /// </summary>
        private void retrieveVerticalPoints(string fileName)
        {
            // strOld holds the horizon code of the current group; when the code changes, strNew
            // takes the previous one, so it names the group being flushed.
            string strOld = "";
            string strNew = "";
            // stationNameOld and stationNameNew follow the same pattern for station names.
            string stationNameOld = "";
            string stationNameNew = "";
            string paddedLine = "";
            string lineStr = "";
            string secondPointX = "";
            string secondPointY = "";
            string stationName = "";
            string pointOneX = "";
            string pointOneY = "";
            string pointTwoX = "";
            string pointTwoY = "";
            string firstPointY = "";
            string firstPointX = "";
            double stationNumber = 0;
            System.IO.StreamReader file = null;

            try
            {
                // pointList is shared with the check methods; clearing it ensures no pairs from an
                // earlier run are included.
                pointList.Clear();
                try
                {
                    // If opening fails, file stays null and the first ReadLine throws, so control
                    // lands in the outer catch, which only prints the message.
                    file = new System.IO.StreamReader(fileName, System.Text.Encoding.UTF8);
                }
                catch (Exception e) { Console.WriteLine("The file could not be read:" + fileName + " : " + e.Message); }

                // Counts the 66 records read; it is compared later with List66.Count to recognise
                // the last one.
                DA66LineCounter = 0;
                while ((lineStr = file.ReadLine()) != null)
                {
                    // Padding to 80 characters lets the fixed-column Substring calls below work on
                    // short lines.
                    paddedLine = lineStr.PadRight(80);
                    if (paddedLine != "")
                    {
                        // Only records starting with code 66 are handled; every other line is
                        // skipped.
                        switch (paddedLine.Substring(0, 2))
                        {
                            case "66":
                                //Stationsnummer 
                                stationNumber = 0;
                                lineStr = "";
                                secondPointX = "";
                                secondPointY = "";
                                stationName = "";
                                pointOneX = "";
                                pointOneY = "";
                                pointTwoX = "";
                                pointTwoY = "";
                                secondPointY = "";
                                firstPointY = "";
                                firstPointX = "";
                                DA66LineCounter++;
                                // Columns 7–8 hold the horizon code.
                                lineStr = paddedLine.Substring(7, 2);
                                // Columns 9–17 hold the station in thousandths, so "000012500"
                                // parses to 12500 and becomes 12.5.
                                stationNumber = (double.Parse(paddedLine.Substring(9, 9))) / 1000;
                                stationName = stationNumber.ToString();
                                // Four Y/Z pairs of 7 characters each, at columns 21/28, 36/43,
                                // 51/58 and 66/73, passed to addPointsToPointList in that order.
                                pointOneX = paddedLine.Substring(21, 7);
                                pointOneY = paddedLine.Substring(28, 7);
                                secondPointX = paddedLine.Substring(36, 7);
                                secondPointY = paddedLine.Substring(43, 7);
                                pointTwoX = paddedLine.Substring(51, 7);
                                pointTwoY = paddedLine.Substring(58, 7);
                                firstPointX = paddedLine.Substring(66, 7);
                                firstPointY = paddedLine.Substring(73, 7);
                                if (strOld == lineStr)
                                {
                                    isNewHorizon = false;
                                }
                                else
                                {
                                    strNew = strOld;
                                    strOld = lineStr;
                                    isNewHorizon = true;
                                }
                                if (stationNameOld == stationName)
                                {
                                    isNewStation = false;
                                }
                                else
                                {
                                    stationNameNew = stationNameOld;
                                    stationNameOld = stationName;
                                    isNewStation = true;
                                }
                                // Same station and same horizon as the previous record, so its
                                // points join the current group.
                                if (!isNewStation && !isNewHorizon)
                                {//write on list 
                                    addPointsToPointList(pointOneX, pointOneY, secondPointX, secondPointY, pointTwoX, pointTwoY, firstPointX, firstPointY);
                                }
                                else if (!isNewStation && isNewHorizon)
                                {
                                    // The horizon changed within the same station: the finished
                                    // group, horizon strNew at the unchanged station, is checked,
                                    // then a new group starts with this record's points.
                                    insertPointsToXMLStream(null, strNew, string.Format("{0:N03}", double.Parse(stationNameOld.ToString())), false, false);
                                    pointList.Clear();
                                    addPointsToPointList(pointOneX, pointOneY, secondPointX, secondPointY, pointTwoX, pointTwoY, firstPointX, firstPointY);
                                }
                                else if (isNewStation)
                                {
                                    // write and clear list 
                                    if (stationNameNew == "")
                                    {
                                        // On the very first record there is no previous station,
                                        // so the current one is used; pointList is still empty
                                        // then, so this flush checks nothing.
                                        stationNameNew = stationName;
                                    }
                                    // When only the station changed, lineStr still equals the old
                                    // horizon code and names the flushed group; when both changed,
                                    // strNew already holds the previous horizon from the branch
                                    // above.
                                    if (strNew == "" || !isNewHorizon)
                                    {
                                        strNew = lineStr;
                                    }
                                    // The station is formatted with N03, e.g. "12.5" becomes
                                    // "12.500".
                                    insertPointsToXMLStream(null, strNew, string.Format("{0:N03}", double.Parse(stationNameNew.ToString())), false, false);
                                    pointList.Clear();
                                    addPointsToPointList(pointOneX, pointOneY, secondPointX, secondPointY, pointTwoX, pointTwoY, firstPointX, firstPointY);
                                }
                                // Normalerweise hat eine Station exakt 4 Horizonte. Da aber 66er nur geliefert werden aber keine Datenpunkte vorliegen, werden die Punktlisten nicht geschrieben.
                                if (DA66LineCounter == List66.Count)
                                {
                                    // After the last 66 record's points are added, the final group
                                    // is flushed with this record's horizon and station. This
                                    // depends on List66 holding exactly as many 66 records as this
                                    // file contains.
                                    insertPointsToXMLStream(null, lineStr, string.Format("{0:N03}", double.Parse(stationName.ToString())), false, false);
                                }
                                break;
                        }
                    }
                }
                // Reset so the next run starts counting from zero.
                DA66LineCounter = 0;

                pointList.Clear();
                file.Close();
                file.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                if (file != null)
                    file.Close();
            }
        }

        #endregion

        /// <summary>
        /// Rewrites fileName into fileName + "newD66", keeping only the lines of the selected axis.
        /// Lines are ordered by record code: List00, 67, 51, 68, 66, 99, then all other codes, each
        /// group in its original order. Every line is written padded to 80 characters.
        /// </summary>
        private void orderREBFile(string fileName, string actAxisSelected)
        {
            bool isDifferentAxis = false;
            string str = "";
            string rawLine = "";
            string lineCodeStr = "";
            System.IO.StreamReader file = null;
            System.IO.FileStream fs = null;
            System.IO.StreamWriter sw = null;
            try
            {
                // The output is opened in Append mode, so an existing file is deleted first to
                // avoid adding to it.
                if (File.Exists(fileName + "newD66"))
                {
                    GC.Collect();
                    File.Delete(fileName + "newD66");
                }
                // The record lists are fields; clearing them drops lines from a previous call.
                // List66 is read afterwards by retrieveVerticalPoints.
                List00.Clear();
                List67.Clear();
                List50.Clear();
                List68.Clear();
                List66.Clear();
                List99.Clear();
                ListDefault.Clear();
                try
                {
                    // If this open fails, file stays null and ReadLine throws into the outer
                    // catch, which shows a message box.
                    file = new System.IO.StreamReader(fileName, System.Text.Encoding.UTF8);
                }
                catch (Exception e) { Console.WriteLine("The file could not be read:" + fileName + " : " + e.Message); }
                while ((rawLine = file.ReadLine()) != null)
                {
                    str = rawLine.PadRight(80);
                    if (str != "")
                    {
                        lineCodeStr = str.Substring(0, 2);
                        // A code 07 line starts an axis section, and the axis name is the trimmed
                        // text from column 20. A section with a different name sets
                        // isDifferentAxis, and its lines are skipped until a 07 line with the
                        // matching name appears. With an empty actAxisSelected nothing is
                        // filtered. The 07 lines themselves are never written.
                        if (lineCodeStr == "07")
                        {
                            if (actAxisSelected != "")
                                if (str.Substring(20).Trim() != actAxisSelected)
                                {
                                    isDifferentAxis = true;
                                    continue;
                                }
                            if (actAxisSelected != "")
                                if (str.Substring(20).Trim() == actAxisSelected)
                                    isDifferentAxis = false;
                            continue;
                        }
                        if (isDifferentAxis) continue;
                        switch (lineCodeStr)
                        {
                            case "67":
                                List67.Add(str);
                                break;
                            // Code 51 records are kept in List50.
                            case "51":
                                List50.Add(str);
                                break;
                            case "68":
                                List68.Add(str);
                                break;
                            case "66":
                                List66.Add(str);
                                break;
                            case "99":
                                List99.Add(str);
                                break;
                            // Anything else, including 00 records, goes to ListDefault and is
                            // written last.
                            default: ListDefault.Add(str); break;
                        }

                    }
                }
                file.Close();
                fs = new System.IO.FileStream(fileName + "newD66", System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sw = new System.IO.StreamWriter(fs);
                for (int i = 0; i < List00.Count; i++)
                {
                    sw.WriteLine(List00[i].ToString());

                }
                for (int j = 0; j < List67.Count; j++)
                {
                    sw.WriteLine(List67[j].ToString());

                }
                for (int k = 0; k < List50.Count; k++)
                {
                    sw.WriteLine(List50[k].ToString());

                }
                for (int s = 0; s < List68.Count; s++)
                {
                    sw.WriteLine(List68[s].ToString());

                }
                for (int h = 0; h < List66.Count; h++)
                {
                    sw.WriteLine(List66[h].ToString());

                }
                for (int a = 0; a < List99.Count; a++)
                {
                    sw.WriteLine(List99[a].ToString());

                }
                for (int d = 0; d < ListDefault.Count; d++)
                {
                    sw.WriteLine(ListDefault[d].ToString());

                }
                sw.Close();
                fs.Close();
                GC.Collect();
            }
            catch (Exception e)
            {
                garvotorMessageBox.ShowMessage(@"Exceptionwerte: \n"
                     + e.Message + @"\n"
                     + e.StackTrace, "Fehler", null);
                if (file != null)
                    file.Close();
            }
        }

        /// <summary>
        /// Adds a pair only when its first coordinate is non-blank; the second is added even if
        /// blank and then fails parsing in checkPointListForErrorsAndVertical. Values stay strings,
        /// two list entries per point.
        /// </summary>
        private void addPointsToPointList(string y1, string z1, string y2, string z2, string y3, string z3, string y4, string z4)
        {
            if (y1.Trim() != "")
            {
                pointList.Add(y1);
                pointList.Add(z1);
            }
            if (y2.Trim() != "")
            {
                pointList.Add(y2);
                pointList.Add(z2);
            }
            if (y3.Trim() != "")
            {
                pointList.Add(y3);
                pointList.Add(z3);
            }
            if (y4.Trim() != "")
            {
                pointList.Add(y4);
                pointList.Add(z4);
            }
        }

        /// <summary>
        /// Checks the pairs in pointList and returns them as PointF scaled by 1/1000. Each reported
        /// problem adds four entries to its list: station, horizon, X and Y. With
        /// isStoreOptionChecked false, every problem also adds the station and horizon to
        /// discardStationHorizon.
        /// </summary>
        PointF[] checkPointListForErrorsAndVertical(string horizonName, string stationName, bool isStoreOptionChecked, bool isImport)
        {
            double parsedValue;
            for (int i = 0; i < pointList.Count - 1; i += 2)
            {
                // A pair with either value unparsable is logged and removed. i steps back by 2, so
                // after the += 2 the pair shifted into this index is checked too. Parsable values
                // are logged divided by 1000, unparsable ones raw.
                if (!double.TryParse(pointList[i].ToString(), out parsedValue) || !double.TryParse(pointList[i + 1].ToString(), out parsedValue))
                {
                    wrongTypeValues.Add(stationName);
                    wrongTypeValues.Add(horizonName);
                    if (!isStoreOptionChecked)
                    {
                        discardStationHorizon.Add(stationName);
                        discardStationHorizon.Add(horizonName);
                    }

                    if (!double.TryParse(pointList[i].ToString(), out parsedValue))
                    {
                        wrongTypeValues.Add(pointList[i].ToString());
                    }
                    else
                    {
                        wrongTypeValues.Add(string.Format("{0:N03}", double.Parse(pointList[i].ToString()) / 1000));

                    }

                    if (!double.TryParse(pointList[i + 1].ToString(), out parsedValue))
                    {
                        wrongTypeValues.Add(pointList[i + 1].ToString());
                    }
                    else
                        wrongTypeValues.Add(string.Format("{0:N03}", double.Parse(pointList[i + 1].ToString()) / 1000));

                    pointList.RemoveRange(i, 2);
                    i -= 2;
                }

            }
            // Stops before the last pair, since each step looks at the next pair at i + 2.
            for (int i = 0; i < pointList.Count - 2; i += 2)
            {
                double currentX = double.Parse(pointList[i].ToString());
                // X must not decrease. For X values 2000 then 1500, the second point is logged as
                // "1.500" with its Y.
                if (double.Parse(pointList[i + 2].ToString()) < currentX)
                {
                    wrongOrderValues.Add(stationName);
                    wrongOrderValues.Add(horizonName);
                    if (!isStoreOptionChecked)
                    {
                        discardStationHorizon.Add(stationName);
                        discardStationHorizon.Add(horizonName);
                    }
                    wrongOrderValues.Add(string.Format("{0:N03}", double.Parse(pointList[i + 2].ToString()) / 1000));
                    wrongOrderValues.Add(string.Format("{0:N03}", double.Parse(pointList[i + 3].ToString()) / 1000));

                }
                int nextIndex = i + 2;
                int verticalCount = 0;
                // Every later pair whose X equals the current X counts as vertical. When the match
                // is the immediate neighbour, the current point is logged once before it.
                for (int j = nextIndex; j < pointList.Count; j += 2)
                {
                    if (double.Parse(pointList[j].ToString()) == currentX)
                    {
                        verticalCount++;
                        if (j == nextIndex)
                        {
                            verticalValues.Add(stationName);
                            verticalValues.Add(horizonName);
                            verticalValues.Add(string.Format("{0:N03}", double.Parse(pointList[i].ToString()) / 1000));
                            verticalValues.Add(string.Format("{0:N03}", double.Parse(pointList[i + 1].ToString()) / 1000));
                        }
                        verticalValues.Add(stationName);
                        verticalValues.Add(horizonName);
                        verticalValues.Add(string.Format("{0:N03}", double.Parse(pointList[j].ToString()) / 1000));
                        verticalValues.Add(string.Format("{0:N03}", double.Parse(pointList[j + 1].ToString()) / 1000));
                        // Values are changed only when storing is requested; otherwise the points
                        // are just logged.
                        if (isStoreOptionChecked)
                        {
                            if (handleVerticalPoints == "Permanent entfernen")
                            {
                                // Adds the match number to X, so three points at X 5000 become
                                // 5000, 5001, 5002, which is a step of 0.001 after scaling. The
                                // replaced entries are doubles instead of strings; ToString and
                                // Parse still read them.
                                double shiftedX = double.Parse(pointList[j].ToString()) + (double)verticalCount;
                                double pointY = double.Parse(pointList[j + 1].ToString());
                                pointList.RemoveRange(j, 2);
                                pointList.Insert(j, shiftedX);
                                pointList.Insert(j + 1, pointY);
                            }
                            else if (handleVerticalPoints == "Temporär entfernen")
                            {
                                // Shifts this point and every point after it by 1 in X, keeping
                                // their order: X 5000, 5000, 6000 becomes 5000, 5001, 6001.
                                for (int k = j; k < pointList.Count; k += 2)
                                {
                                    double movedX = double.Parse(pointList[k].ToString()) + 1.0;
                                    double movedY = double.Parse(pointList[k + 1].ToString());
                                    pointList.RemoveRange(k, 2);
                                    pointList.Insert(k, movedX);
                                    pointList.Insert(k + 1, movedY);
                                }
                            }
                            else
                                continue;
                            // Setting i to 0 makes the outer loop, after its += 2, resume at the
                            // second pair, so the shifted values are compared again.
                            i = 0;
                        }
                    }
                }
            }
            // One PointF per pair. The array is filled only for import; otherwise every entry
            // stays (0,0).
            PointF[] points = new PointF[pointList.Count / 2];
            if (isImport)
            {
                PointF point;
                int pointIndex = 0;
                for (int l = 0; l < pointList.Count; l += 2)
                {
                    // Raw values in thousandths become units rounded to three decimals, e.g.
                    // "0012345" becomes 12.345.
                    point = new PointF((float)Math.Round((double)(float.Parse(pointList[l].ToString()) / 1000f), 3), (float)Math.Round((double)(float.Parse(pointList[l + 1].ToString()) / 1000f), 3));
                    points[pointIndex] = point;
                    pointIndex++;
                }
            }
            return points;
        }

        /// <summary>
        /// Runs the checks on pointList, then outputs only when isStoreOptionChecked is true.
        /// Without import, each pair becomes a HorizonPoint element on swrite. With import, the
        /// whole checked array goes once to xmlV.storeHorizonsToXML.
        /// </summary>
        void insertPointsToXMLStream(XmlTextWriter swrite, string horizonName, string stationName, bool isStoreOptionChecked, bool isImport)
        {
            PointF[] localPointArray = checkPointListForErrorsAndVertical(horizonName, stationName, isStoreOptionChecked, isImport);
            if (isStoreOptionChecked)
            {
                for (int i = 0; i < pointList.Count; i += 2)
                {

                    if (!isImport)
                    {
                        swrite.WriteStartElement("HorizonPoint");
                        // i steps by 2, so the IDs run 1, 3, 5 and so on.
                        string str = (i + 1).ToString();
                        swrite.WriteAttributeString("ID", null, str);
                        swrite.WriteAttributeString("X", null, string.Format("{0:N03}", float.Parse(pointList[i].ToString()) / 1000f));
                        swrite.WriteAttributeString("Y", null, string.Format("{0:N03}", float.Parse(pointList[i + 1].ToString()) / 1000f));
                        swrite.WriteEndElement();
                    }
                    else
                    {
                        // The last argument is true only for the rejected-records option, and the
                        // return ends the loop after that single call. With any other
                        // handleDataStr text, or with an empty pointList, nothing is stored.
                        if (handleDataStr == "Alle Datensätze speichern")
                        {
                            xmlV.storeHorizonsToXML(mainForm.ActSelectedAxisName, stationName, horizonName, localPointArray, false);
                            return;
                        }
                        else if (handleDataStr == "Zurückgewiesene Datensätze speichern")
                        {
                            xmlV.storeHorizonsToXML(mainForm.ActSelectedAxisName, stationName, horizonName, localPointArray, true);
                            return;
                        }

                    }
                }
            }
        }
    }
}
