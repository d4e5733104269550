/*
 * Copies the project's axis groups and axes, with every collection they own, into the tables of
 * saveDataSet and writes that set to an XML file. The class also turns rows of an older slope
 * table into an AxisTrackSlope on an axis, and formats number strings to a fixed width.
 * exportSaveDataSet calls initializeSaveDataSet first and only then adds rows, walking each axis
 * and its children in turn. Child rows are tied to their parent by a copied key (axis ID, RQ name,
 * gradient name, track width name or slope ID) rather than by row references.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace AchsManager
{
    /// <summary>
    /// Stellt die Daten des aktuellen Projektes zur verfügung
    /// </summary>
    public sealed partial class Data
    {
        /// <summary>
        /// Formatiert den Wert auf einen bestimmte Länge mit einer bestimmten Länge befüllt sichert und mit fürneden leerzeichen
        /// </summary>
        /// <param name="inVal">Den zu formatierenden Value</param>
        /// <param name="lenVal">Länge des Ganzen Values (vor und nach Komma)</param>
        /// <param name="decLen">Länge der Nachkommazahlen</param>
        /// <param name="isKommaSeperated">Rückwelt mit/ohne Komma</param>
        /// <returns>Einen entsprechend formatierten String</returns>
        private string formatStringASCII(string inVal, int lenVal, int decLen, bool isKommaSeperated)
        {
            //Trim all leadings und trailing whitespaces
            inVal = inVal.Trim();
            // Only the exact string "0" takes this shortcut; "0,0" or "00" go through the general
            // path below. A null inVal would already have thrown at the Trim call.
            if (inVal == "0")
            {
                inVal = inVal.PadRight(decLen + 1, '0');
                // Without a separator the zero becomes decLen+1 zeros, right-aligned: lenVal 6 and
                // decLen 2 turn "0" into "000" and then "   000".
                if (isKommaSeperated == false)
                {
                    return inVal.Trim().PadLeft(lenVal,' ');
                }
                else
                {
                    inVal = ".";
                    return inVal.Trim().PadLeft(lenVal, ' ');
                }
            }
            // Only a comma is taken as the decimal separator; an input with a point has no comma
            // and goes to the else branch as a whole.
            int indexOfKomma = inVal.IndexOf(",");
            string decString = "";
            if (indexOfKomma > -1)
            {
                string preKommaValue = inVal.Substring(0, indexOfKomma);
                // The integer part is padded to lenVal-decLen characters but never cut, so a
                // longer integer part makes the result longer than lenVal.
                preKommaValue = preKommaValue.PadLeft(lenVal-decLen, ' ');
                // Extra decimals are cut off, not rounded: decLen 2 turns "3,14159" into "14".
                if (inVal.Substring(indexOfKomma+1).Length >= decLen)
                {
                    decString = inVal.Substring(indexOfKomma + 1,decLen);
                }
                else
                {
                    decString = inVal.Substring(indexOfKomma + 1);
                }
                // Short decimals are filled with zeros on the right, so "3,5" with decLen 2 gives
                // "50".
                decString = decString.PadRight(decLen, '0');
                if (isKommaSeperated)
                {
                    string retVal = preKommaValue + decString;
                    // The point goes in before the last decLen characters, and then the first
                    // character is removed so the result stays lenVal long. Example: lenVal 8,
                    // decLen 2, "12,5" gives "    1250", then "    12.50", then "   12.50". If the
                    // integer part fills the whole lenVal-decLen width, nothing is removed.
                    retVal = retVal.Insert(retVal.Length - decLen, ".");
                    return retVal.StartsWith(" ") ? retVal.Remove(0, 1) : retVal;
                    
                }
                else
                {
                    // The result has no separator, so the decimals are implied by position: lenVal
                    // 8, decLen 2 and "12,5" give "    1250".
                    return preKommaValue + decString;
                }
            }
            else
            {
                // decString is still empty here, so this makes decLen zeros and the whole input is
                // treated as the integer part.
                decString = decString.PadRight(decLen, '0');
                if (isKommaSeperated)
                {
                    // Worked case: lenVal 6, decLen 2 and "7" give "   7" plus "00", then "
                    // 7.00" after the insert, then "  7.00" once the leading space is dropped.
                    string retVal = inVal.PadLeft(lenVal - decLen, ' ') + decString;
                    retVal = retVal.Insert(retVal.Length - decLen, ".");
                    return retVal.StartsWith(" ") ? retVal.Remove(0, 1) : retVal;

                }
                else
                {
                    // Worked case: lenVal 6, decLen 2 and "7" give "   700", which is 7 with two
                    // implied decimals.
                    return inVal.PadLeft(lenVal - decLen, ' ') + decString;
                }
            }
        }

        /// <summary>
        /// Fills every save table from listOfAxisGroups and listOfAxes, then replaces fileName with
        /// the XML of saveDataSet.
        /// </summary>
        public  void exportSaveDataSet(string fileName)
        {

            initializeSaveDataSet();
                foreach (AxisGroup inAxisGroup in listOfAxisGroups)
                {
                    // A group's IsVisible flag goes into the column named ndPntScl; axis and track
                    // width rows use that same column name for their own visibility.
                    DataRow tempRow = saveDataSet.Tables["ThAxisGrp"].NewRow();
                    tempRow["GroupGUID"] = inAxisGroup.AxisGroupGUID;
                    tempRow["GroupName"] = inAxisGroup.GroupName.ToString();
                    tempRow["ndPntScl"] = inAxisGroup.IsVisible;
                    saveDataSet.Tables["ThAxisGrp"].Rows.Add(tempRow);



                }
                foreach (AxisObject inAxisData in listOfAxes)
                {
                    DataRow tempAxisRow = saveDataSet.Tables["ThHauptachsen"].NewRow();
                    // The axis ID string written into ThaCodeLeft is the key that each station,
                    // calculation station, RQ, station group, gradient, track width and slope row
                    // below repeats to point back to this axis.
                    tempAxisRow["ThaCodeLeft"] = inAxisData.AxisID.ToString();
                    tempAxisRow["ID"] = inAxisData.ID;
                    tempAxisRow["agAName"] = inAxisData.AxisName.ToString();
                    tempAxisRow["GroupGUID"] = inAxisData.AxisGroupGUID;
                    tempAxisRow["Attrib3"] = inAxisData.AidName.ToString();
                    // Colours are stored as their ARGB integer.
                    tempAxisRow["scL"] = inAxisData.AxisColor.ToArgb();
                    tempAxisRow["ndStaaa"] = inAxisData.DrawAxisLabels;
                    tempAxisRow["strBL"] = inAxisData.DefaultAxisDistance;
                    tempAxisRow["ekBLeft"] = inAxisData.DrawAxisCalcLabels;
                    tempAxisRow["ekBRight"] = inAxisData.DefaultCalcAxisDistance;
                    tempAxisRow["ndPntScl"] = inAxisData.IsVisible;
                    saveDataSet.Tables["ThHauptachsen"].Rows.Add(tempAxisRow);
                    // Each station's text offset is split into its X and Y values, and the
                    // Direction enum is stored as the string of its integer value.
                    foreach (AxisStation inStation in inAxisData.AxisStations)
                    {
                        DataRow tempStationRow = saveDataSet.Tables["ThHachStation"].NewRow();
                        tempStationRow["ThaCodeLeft"] = inAxisData.AxisID.ToString();
                        tempStationRow["ThaCodeRight"] = inStation.StationValue;
                        tempStationRow["SWinkel"] = inStation.RadiusValue;
                        tempStationRow["NordWert"] = inStation.ParameterValue;
                        tempStationRow["ThsInX"] = inStation.HochValue;
                        tempStationRow["ThsInY"] = inStation.RechtsValue;
                        tempStationRow["UserN0v"] = inStation.WinkelValue;
                        tempStationRow["StdwD"] = inStation.StationType.ToString();
                        tempStationRow["strsCode"] = inStation.TextDistancePoint.X;
                        tempStationRow["BG"] = inStation.TextDistancePoint.Y;
                        tempStationRow["cBigC"] = inStation.DirectionChanged;
                        tempStationRow["agRCode"] = ((int)inStation.Direction).ToString();
                        tempStationRow["AngSIDLeft"] = inStation.ActualAngleValue;
                        saveDataSet.Tables["ThHachStation"].Rows.Add(tempStationRow);


                    }

                    // The station table is rebuilt as a copy sorted by ThsInX (the station
                    // HochValue). Because this runs inside the axis loop, it runs again for every
                    // axis and sorts the rows of all axes handled so far together, not per axis.
                    DataView view = saveDataSet.Tables["ThHachStation"].DefaultView;
                    view.Sort = "ThsInX";
                    // DataView.ToTable keeps the table name, so the sorted copy can still be found
                    // as "ThHachStation" for the next axis. Because the copy is added back at the
                    // end of the Tables collection, its place in the written XML comes after the
                    // other tables.
                    saveDataSet.Tables.Remove("ThHachStation");

                    DataTable table1 = view.ToTable();
                    saveDataSet.Tables.Add(table1);


                    // Calculation stations keep their Origin enum as an integer string, next to
                    // OriginText, in the same way stations keep Direction.
                    foreach (AxisCalculationStation inCalcStation in inAxisData.CalcStations)
                    {
                        DataRow tempCalcStationRow = saveDataSet.Tables["ThHachBil"].NewRow();
                        tempCalcStationRow["ThaCodeLeft"] = inAxisData.AxisID.ToString();
                        tempCalcStationRow["ThsStat"] = inCalcStation.StationValue;
                        tempCalcStationRow["refBL"] = ((int)inCalcStation.Origin).ToString();
                        tempCalcStationRow["hhsStuetz"] = inCalcStation.OriginText;
                        tempCalcStationRow["strsCode"] = inCalcStation.TextDistancePoint.X;
                        tempCalcStationRow["BG"] = inCalcStation.TextDistancePoint.Y;
                        tempCalcStationRow["cBigC"] = inCalcStation.DirectionChanged;
                        tempCalcStationRow["agRCode"] = ((int)inCalcStation.Direction).ToString();
                        tempCalcStationRow["AngSIDLeft"] = inCalcStation.ActualAngleValue;
                        saveDataSet.Tables["ThHachBil"].Rows.Add(tempCalcStationRow);

                    }
                    //exportiere die Achsenvorschrift
                    foreach (AxisRQ achsVorschrift in inAxisData.axisRQs)
                    {
                        // Rows for the RQ items below carry the RQ's RqName, not its RQID, so two
                        // RQs with the same name cannot be told apart in ThHachNeb.
                        DataRow tempAchsenVorschriftRow = saveDataSet.Tables["ThHachVor"].NewRow();
                        tempAchsenVorschriftRow["ThaCodeLeft"] = inAxisData.AxisID.ToString();
                        tempAchsenVorschriftRow["AchsVorID"] = achsVorschrift.RQID;
                        tempAchsenVorschriftRow["AchsVorName"] = achsVorschrift.RqName;
                        // The RQ's start and end stations go into the columns strsCode and BG, the
                        // same columns used for text offsets in the station tables.
                        tempAchsenVorschriftRow["strsCode"] = achsVorschrift.StartStation;
                        tempAchsenVorschriftRow["BG"] = achsVorschrift.EndStation;
                        saveDataSet.Tables["ThHachVor"].Rows.Add(tempAchsenVorschriftRow);

                        //Export der Daten an den seiten
                        foreach (AxisRQItem sideAxisItem in achsVorschrift.AxisRqItemsList)
                        {
                            DataRow tempAchsenSeitenItemRow = saveDataSet.Tables["ThHachNeb"].NewRow();
                            tempAchsenSeitenItemRow["AchsVorName"] = achsVorschrift.RqName;
                            tempAchsenSeitenItemRow["ItemGUID"] = sideAxisItem.RqItemGuid;
                            tempAchsenSeitenItemRow["NebAName"] = sideAxisItem.SideAxisName;
                            tempAchsenSeitenItemRow["strsCode"] = sideAxisItem.SideAxisVonStation;
                            tempAchsenSeitenItemRow["BG"] = sideAxisItem.SideAxisBisStation;
                            saveDataSet.Tables["ThHachNeb"].Rows.Add(tempAchsenSeitenItemRow);

                        }
                    }
                    //Export der Stationsgruppen
                    foreach (AxisStationGroup asg in inAxisData.axisStationGroups)
                    {
                        // Only the names of the two side axes are saved, so FirstSideAxis and
                        // SecondSideAxis must both be set, or this throws a
                        // NullReferenceException.
                        DataRow tempStationGroupRow = saveDataSet.Tables["ThHachStaGrp"].NewRow();
                        tempStationGroupRow["ThaCodeLeft"] = inAxisData.AxisID.ToString();
                        tempStationGroupRow["StationGroupName"] = asg.StationGroupName;
                        tempStationGroupRow["FirstSideAxis"] = asg.FirstSideAxis.AxisName;
                        tempStationGroupRow["SecondSideAxis"] = asg.SecondSideAxis.AxisName;
                        saveDataSet.Tables["ThHachStaGrp"].Rows.Add(tempStationGroupRow);

                    }

                    //Export der Längsneigungen
                    foreach (AxisGradient asg in inAxisData.axisGradients)
                    {
                        DataRow tempGradientRow = saveDataSet.Tables["ThHachLngNgng"].NewRow();
                        tempGradientRow["ThaCodeLeft"] = inAxisData.AxisID.ToString();
                        tempGradientRow["GradientID"] = asg.GradientID;
                        tempGradientRow["GradientName"] = asg.GradientName;
                        tempGradientRow["GradientDescription"] = asg.GradientDescription;
                        saveDataSet.Tables["ThHachLngNgng"].Rows.Add(tempGradientRow);
                        foreach (AxisGradiantPoint agp in asg.PointList)
                        {

                            // Gradient point rows are linked to their gradient by GradientName
                            // only.
                            DataRow tempGradientPointRow = saveDataSet.Tables["ThHachLngNgPt"].NewRow();
                            tempGradientPointRow["GradientName"] = asg.GradientName;
                            tempGradientPointRow["Station"] = agp.station;
                            tempGradientPointRow["Height"] = agp.height;
                            tempGradientPointRow["Radius"] = agp.radius;
                            tempGradientPointRow["Description"] = agp.description;
                            saveDataSet.Tables["ThHachLngNgPt"].Rows.Add(tempGradientPointRow);
                        }

                    }





                    foreach (AxisTrackWidth atw in inAxisData.axisTrackWidths)
                    {
                        DataRow tempTrackWidthRow = saveDataSet.Tables["ThHachBr"].NewRow();
                        tempTrackWidthRow["ThaCodeLeft"] = inAxisData.AxisID.ToString();
                        tempTrackWidthRow["TrackWidthID"] = atw.TrackWidthID;
                        // TrackID is filled from TrackWidthID, the same value as the column above
                        // it.
                        tempTrackWidthRow["TrackID"] = atw.TrackWidthID;
                        tempTrackWidthRow["TrackWidthName"] = atw.TrackWidthName;
                        tempTrackWidthRow["TrackRelativID"] = atw.TrackRelativID;
                        tempTrackWidthRow["TrackWidthSide"] = atw.TrackWidthSide;
                        tempTrackWidthRow["scL"] = atw.TrackWidthColor.ToArgb();
                        tempTrackWidthRow["ndPntScl"] = atw.IsVisible;
                        saveDataSet.Tables["ThHachBr"].Rows.Add(tempTrackWidthRow);

                        foreach (AxisTrackWidthItem atwi in atw.TrackWidthItemList)
                        {
                            // Track width items are linked to their track width by TrackWidthName,
                            // and the item type enum is stored as an int.
                            DataRow tempTrackWidthItemRow = saveDataSet.Tables["ThHachBrPt"].NewRow();
                            tempTrackWidthItemRow["TrackWidthName"] = atw.TrackWidthName;
                            tempTrackWidthItemRow["TrackWidthItemGUID"] = atwi.TrackWidthItemGuid;
                            tempTrackWidthItemRow["Value"] = atwi.Value;
                            tempTrackWidthItemRow["strsCode"] = atwi.StartStation;
                            tempTrackWidthItemRow["BG"] = atwi.EndStation;
                            tempTrackWidthItemRow["LBreit"] = atwi.IsLinearItem;
                            tempTrackWidthItemRow["BreitType"] = (int)atwi.MyItemType;
                            tempTrackWidthItemRow["RelValue"] = atwi.ParentValue;
                            saveDataSet.Tables["ThHachBrPt"].Rows.Add(tempTrackWidthItemRow);
                        }
                    }
                    foreach (AxisTrackSlope ats in inAxisData.axisTrackSlopes)
                    {
                        // The slope type enum is stored as an int. Slope items are linked back
                        // through slopeID.
                        DataRow tempTrackSlopeRow = saveDataSet.Tables["ThHachBrNgn"].NewRow();
                        tempTrackSlopeRow["ThaCodeLeft"] = inAxisData.AxisID.ToString();
                        tempTrackSlopeRow["slopeID"] = ats.slopeID;
                        tempTrackSlopeRow["slopeName"] =  ats.slopeName;
                        tempTrackSlopeRow["slopeType"] = (int)ats.slopeType;
                        tempTrackSlopeRow["isMain"] = ats.isMain;
                        tempTrackSlopeRow["isleft"] = ats.isleft;
                        saveDataSet.Tables["ThHachBrNgn"].Rows.Add(tempTrackSlopeRow);

                        foreach(AxisTrackSlopeItem atsi in ats.stationList)
                        {
                            DataRow tempTrackSlopeItemRow = saveDataSet.Tables["ThHachBrNgnPt"].NewRow();
                            tempTrackSlopeItemRow["slopeID"] = ats.slopeID;
                            tempTrackSlopeItemRow["Value"] = atsi.value;
                            tempTrackSlopeItemRow["Station"] = atsi.station;
                            saveDataSet.Tables["ThHachBrNgnPt"].Rows.Add(tempTrackSlopeItemRow);

                        }
                    }



                }
                // Any existing file is deleted first, so the written XML replaces it completely.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                saveDataSet.WriteXml(fileName);
        }
        /// <summary>
        /// Konvertiert fremde Daten in das Achsenformat.
        /// </summary>
        private void convertOldSlopes(AxisObject tempAxisObject, string slopename, bool isleft, DataTable sideSlopeTable)
        {
            // An empty legacy table returns at once: no message is shown and no slope is added to
            // the axis.
            if (sideSlopeTable.Rows.Count == 0)
                return;
            // The message is shown once per call, before any row is converted.
            garvotorMessageBox.ShowMessage("Konvertiere alte Breitendaten für Schiene/Rasterband " + slopename);
            // The new slope is added to the axis before it is filled, so the items added below
            // reach the axis through the same reference. It is always marked as a main slope, and
            // its slopeID is not set here.
            AxisTrackSlope newslope = new AxisTrackSlope();
            tempAxisObject.axisTrackSlopes.Add(newslope);
            newslope.slopeName =slopename;
            newslope.isleft = isleft;
            newslope.isMain = true;

            // Each legacy row becomes one AxisTrackSlopeItem, built from its ThsStat and value
            // columns and kept in row order.
            for (int j = 0; j < sideSlopeTable.Rows.Count; j++)
            {
                AxisTrackSlopeItem newitem = new AxisTrackSlopeItem();
                // Commas are turned into points before parsing, and the parse uses the invariant
                // culture, so it does not depend on the machine culture. A non-numeric cell throws a
                // FormatException and stops the conversion partway, after the slope has already
                // been added.
                newitem.station = Double.Parse(sideSlopeTable.Rows[j]["ThsStat"].ToString().Replace(",", "."), CultureInfo.InvariantCulture);
                // The value column is parsed in the same way as the station, so a comma decimal
                // such as "2,5" reads as 2.5.
                newitem.value = Double.Parse(sideSlopeTable.Rows[j]["value"].ToString().Replace(",", "."), CultureInfo.InvariantCulture);
                newslope.stationList.Add(newitem);
            }


        }
      

    }
}
