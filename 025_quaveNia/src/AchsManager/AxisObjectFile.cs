/*
 * Reads gradient points (station, height, radius) from text files into the AxisGradient through
 * addPoint, and writes its pointList back out as fixed-column AKP lines. Lines are read either
 * from AKP lines or from separated-value lines, and all files are opened as ISO-8859-1. Numbers
 * are written as scaled integers with implied decimals (3 for station and height, 5 for radius),
 * and the import splits such integers back into whole and decimal parts. The rest of the file
 * holds plain data types for gradient points, cross-section side axes, stakes, intersection points
 * and connection lines. AxisLink turns a stored GUID into an axis found in
 * Data._Instance.listOfAxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using GeometrieManager;
using static GeometrieManager.GeoTool;
using DevExpress.XtraNavBar;
using solsaBex;
using torvaRel;
using telsaLor;

namespace AchsManager
{

    public sealed partial class Data
    {
        #region Gradientenpunkt in Längsschnittvermessung

        public partial class AxisGradient : lorlaZa.garvotor_interface_drawable, solsaBex.garvotor_interface_AxisGradient, solsaBex.garvotor_interface_node_iconname
        {
            /// <summary>
            /// Returns false only when the file cannot be opened, with the reason in message.
            /// Otherwise it reads to the end and returns true, even if no line produced a point,
            /// and message reports how many points were added out of how many lines were read.
            /// </summary>
            public bool importDA21(String fileName, out String message)
            {
                message = "";
                System.IO.StreamReader sr = null;
                try
                {
                    sr = new System.IO.StreamReader(fileName, System.Text.Encoding.GetEncoding("iso-8859-1"));
                }
                catch (Exception exc)
                {
                    message = "Fehler beim Öffnen der Datei : " + fileName + "    -    " + exc.Message;
                    return false;
                }
                string lineStr;
                int lineNumber = 0;
                int pointNumber = 0;
                // lineNumber counts every line read, including empty and skipped ones, so the
                // message shows the raw line count of the file.
                while ((lineStr = sr.ReadLine()) != null)
                {
                    lineNumber++;
                    if (lineStr == "")
                        continue; //leere Textzeilen überlesen

                    // Only lines that start with "AKP", directly or after leading blanks, are
                    // imported. Shorter lines are skipped.
                    if (!lineStr.TrimStart().StartsWith("AKP"))
                        continue;



                    double valStation, valHeight, valRadius;
                    // The split below depends on where AKP stands. At column 0 the record is
                    // parsed at one set of columns. After leading blanks it is parsed at another
                    // set.
                    if (lineStr.Substring(0, 3).ToString() == "AKP")
                    {// der AKP-Satz bei Achsgradienten wurde um 3 Stellen erweitert
                        // A line that starts directly with AKP and has 34 characters or fewer is
                        // dropped without an error. A longer line guarantees that every Substring
                        // below, up to index 34, stays in range.
                        if (lineStr.Length > 34)
                        {
                            try
                            {
                                // A '.' anywhere in the line means explicit decimals. The columns
                                // are 6–14 for station, 15–23 for height and 24–33 for radius.
                                // Each '.' becomes ',' before TryParse with the current culture,
                                // and a field that fails to parse is left at 0 and the point is
                                // still added.
                                if (lineStr.Contains("."))
                                {
                                    double.TryParse(lineStr.Substring(6, 9).Replace(".", ",").Trim(), out valStation);
                                    double.TryParse(lineStr.Substring(15, 9).Replace(".", ",").Trim(), out valHeight);
                                    double.TryParse(lineStr.Substring(24, 10).Replace(".", ",").Trim(), out valRadius);
                                }
                                else //geänderter AKP-Satz:
                                { //" AKP_0.000___480.617_-40,00000 "
                                    // Without a '.', each field is an integer with implied
                                    // decimals. Trace: station field "    480617" at decLen 3
                                    // gives "480,617". Radius field "  -4000000" at decLen 5 gives
                                    // "-40,00000". An all-blank field returns "", so TryParse
                                    // yields 0.
                                    bool retGet = double.TryParse(getValFromString(lineStr, 5, 10, 3), out valStation); //Diese Funktion stanzt das Komma bei 3 bzw 5 Nachkommastellen
                                    bool retGeth = double.TryParse(getValFromString(lineStr, 15, 8, 3), out valHeight);
                                    bool retGetr = double.TryParse(getValFromString(lineStr, 25, 10, 5), out valRadius);
                                }

                                // If a Substring or addPoint throws, the empty catch skips the
                                // line and pointNumber is not raised. A skipped line therefore
                                // shows up only as a gap between the line and point counts.
                                addPoint(valStation, valHeight, valRadius);
                                pointNumber++;

                            }
                            catch
                            {
                            }

                        }
                    }
                    else
                    {
                        // There is no length check in this branch. A line that is too short throws
                        // in Substring, the catch below swallows it, and the line is skipped.
                        try
                        {
                            // The '.' form uses columns 5–13, 15–23 and 25–33. These are one or
                            // two characters off from the column-0 case above, because the record
                            // here starts after blanks.
                            if (lineStr.Contains("."))//AKP mit KS, Mikrometersatzung (3) und Winkelmillimetersatzung (5): "  AKP CC0___3.165_____-100____.02699"
                            {
                                double.TryParse(lineStr.Substring(5, 9).Replace(".", ",").Trim(), out valStation);
                                bool retGeth = double.TryParse(lineStr.Substring(15, 9).Replace(".", ",").Trim(), out valHeight);
                                bool retGetr = double.TryParse(lineStr.Substring(25, 9).Replace(".", ",").Trim(), out valRadius);
                            }
                            else
                            {
                                bool retGet = double.TryParse(getValFromString(lineStr, 5, 10, 3), out valStation); ;
                                double.TryParse(getValFromString(lineStr, 15, 8, 3), out valHeight);
                                double.TryParse(getValFromString(lineStr, 25, 10, 5), out valRadius);
                            }

                            // A field that fails TryParse still reaches addPoint with the value 0,
                            // exactly as in the column-0 branch.
                            addPoint(valStation, valHeight, valRadius);
                            pointNumber++;
                        }
                        catch
                        {
                        }
                    }

                }
                // The reader is closed only when the loop ends normally. An exception from
                // ReadLine itself is not caught here.
                sr.Close();

                // The protocol-error part of the message is constant text. Skipped lines appear
                // only as the difference between lines read and points imported.
                message = pointNumber.ToString() + " Punkte importiert." + "\ngelesene Zeilen: " + lineNumber.ToString() + " Punkte mit Protokollfehlern : " + " 0 - (-)";
                return true;
            }

            /// <summary>
            /// Reads one point per line from separated columns: station, height and an optional
            /// radius. It returns false only when the file cannot be opened. Lines that are empty,
            /// have too few columns or hold unparsable numbers are skipped.
            /// </summary>
            public bool importCSV(String fileName, char colSeparator, out String message)
            {
                System.IO.StreamReader sr = null;
                try
                {
                    sr = new System.IO.StreamReader(fileName, System.Text.Encoding.GetEncoding("iso-8859-1"));
                }
                catch (Exception exc)
                {
                    message = "Fehler beim Öffnen der Datei : " + fileName + "    -    " + exc.Message;
                    return false;
                }
                string lineStr;
                int lineNumber = 0;
                int pointNumber = 0;
                while ((lineStr = sr.ReadLine()) != null)
                {
                    lineNumber++;
                    if (lineStr == "")
                        continue; //leere Textzeilen überlesen

                    // valRadius starts at 0, so a two-column line adds a point with radius 0.
                    double valStation, valHeight, valRadius = 0;
                    try
                    {
                        // Trace with ';' as separator: "100.5;230.25;-4000" splits into three
                        // parts, and each '.' becomes ',' before parsing with the current culture.
                        // A culture that uses ',' as its decimal mark then reads 100.5, 230.25 and
                        // -4000.
                        string[] splitLine = lineStr.Split(colSeparator);
                        if (splitLine.Length < 2) continue; //invalid line
                        if (!double.TryParse(splitLine[0].Replace(".", ","), out valStation)) continue;
                        if (!double.TryParse(splitLine[1].Replace(".", ","), out valHeight)) continue;

                        // The radius is read only when there are exactly three columns. With four
                        // or more columns, the third is ignored and the radius stays 0.
                        if (splitLine.Length == 3)
                        {
                            if (!double.TryParse(splitLine[2].Replace(".", ","), out valRadius)) continue;
                        }

                        addPoint(valStation, valHeight, valRadius);
                        pointNumber++;
                    }
                    catch
                    {
                    }

                }
                sr.Close();

                message = pointNumber.ToString() + " Punkte importiert." + "\ngelesene Zeilen: " + lineNumber.ToString() + " Punkte mit Protokollfehlern : " + " 0 - (-)";
                return true;
            }


            /// <summary>
            /// Overwrites the file (append is false) with one AKP line per entry of pointList, in
            /// list order. On success message stays "". Only a failure to open the file returns
            /// false.
            /// </summary>
            public bool exportDa21(String fileName, out String message)
            {
                System.IO.StreamWriter sw = null;
                message = "";
                try
                {
                    sw = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding("iso-8859-1"));
                }
                catch (Exception exc)
                {
                    message = "Fehler beim Öffnen der Datei : " + fileName + "    -    " + exc.Message;
                    return false;
                }

                String lineStr = "";
                // Only the last two characters of gradientName go into the record. For example,
                // "Gradient07" gives "07", while a one-character name is padded to two below.
                string protocolNumber = gradientName;
                if (protocolNumber.Length > 2)
                    protocolNumber = protocolNumber.Substring(protocolNumber.Length - 2, 2);

                foreach (AxisGradiantPoint point in pointList)
                {
                    string stateStationString = formatExport(point.station, 3);
                    string stateHeightString = formatExport(point.height, 3);
                    string stateRadiusString = formatExport(point.radius, 5);

                    // The layout is AKP, a 2-character number, station right-aligned in 10, height
                    // in 8 and radius in 12, giving 35 characters in total. Trace: station
                    // 123.456, height 480.617 and radius -40 write "123456", "480617" and
                    // "-4000000". PadLeft never cuts, so a longer value shifts every following
                    // column.
                    lineStr = "AKP" + protocolNumber.PadLeft(2, ' ') + stateStationString.PadLeft(10, ' ') + stateHeightString.PadLeft(8, ' ') + stateRadiusString.PadLeft(12, ' ');
                    // Output has no '.' and is longer than 34 characters, so importDA21 reads it
                    // through its implied-decimal path. Station sits at 5–14 and height at 15–22
                    // as read there, and the reader takes the last 10 of the 12 radius characters.
                    sw.WriteLine(lineStr);
                }
                sw.Close();
                return true;
            }

            private string formatExport(double val, int precision)
            {
                // Precision 5 scales by 100000. Every other precision scales by 1000, so 3 and any
                // unexpected value behave the same.
                int factor = 1000;
                if (precision == 5)
                    factor = 100000;

                // The scaled value is rounded to the nearest integer and held as a long, so large
                // radii at precision 5 fit.
                long intVal = (long)Math.Round(val * factor);
                // Trace: 480.617 at precision 3 becomes 480617. -40 at precision 5 becomes
                // -4000000. Math.Round with no mode rounds midpoints to even.
                string returnStr = intVal.ToString();
                // Zero is written as "000" at precision 3 and as "_0" otherwise, so the field is
                // never the bare "0".
                if (returnStr == "0")
                {
                    if (precision == 3)
                        returnStr = "000";
                    else
                        returnStr = "_0";
                }
                return returnStr;
            }

            /// <summary>
            /// Turns a fixed-width field holding an integer with decLen implied decimals into a
            /// string with ',' before the last decLen digits, ready for the TryParse in the import
            /// methods. It throws ArgumentOutOfRangeException when start + lenVal runs past the end
            /// of inVal.
            /// </summary>
            private string getValFromString(string inVal, int start, int lenVal, int decLen)
            {
                string retString = "";
                int pos = 0;
                string wholeSting = inVal.Substring(start, lenVal);
                string wholeS = "";
                string decimalS = "";
                // An all-blank field returns "". The caller's TryParse then fails and leaves the
                // value at 0.
                if (wholeSting.Trim() == "") return retString;

                // Callers in this class only pass lines without '.', so they always take the else
                // branch.
                if (inVal.Contains("."))
                {
                    wholeSting = inVal.Substring(start, lenVal);
                    pos = wholeSting.LastIndexOf(".");
                    wholeS = wholeSting.Substring(0, pos);
                    decimalS = wholeSting.Substring(pos + 1);
                }
                else
                {
                    // Trim removes surrounding blanks but not '_', so underscores in the field
                    // count as characters in the length test below.
                    wholeSting = inVal.Substring(start, lenVal).Replace(".", "").Trim();
                    // When there are fewer digits than decimal places, the whole part comes from
                    // the leading columns, or "0" if those are blank. The last decLen columns
                    // become the decimals, with '_' turned into '0'.
                    if (wholeSting.Length < decLen)
                    {
                        wholeS = inVal.Substring(start, lenVal - decLen).Trim();
                        if (wholeS == "")
                            wholeS = "0";
                        decimalS = inVal.Substring(start + lenVal - decLen, decLen);
                        decimalS = decimalS.Replace("_", "0");
                        retString = wholeS + "," + decimalS;
                        retString = retString.Trim();
                        return retString;
                    }
                    else
                    {
                        // Trace: "480617" with decLen 3 gives pos 3, whole part "480" and decimals
                        // "617". For "-4000000" with decLen 5 it gives "-40" and "00000".
                        pos = wholeSting.Length - decLen;
                        wholeS = wholeSting.Substring(0, pos);
                        decimalS = wholeSting.Substring(pos, decLen);
                    }
                }
                // This guard keeps the result from ending in a bare ',', which would otherwise
                // happen when the decimals are blank.
                if (decimalS.Trim() == "")
                    decimalS = "0";
                retString = wholeS + "," + decimalS;
                retString = retString.Trim();
                return retString;
            }

            #region Interface_Implementation


            //------------------------------------------------------------------------------
            public void IF_AddPoint(double station, double hight, double radius)
            {
                // The IF_ members forward to the class's own methods, so behaviour and edge cases
                // are those of addPoint, AddPointByLength, testGradianData and getHeightAtStation.
                addPoint(station, hight, radius);
            }

            //------------------------------------------------------------------------------
            public void IF_AddPoint(double station, double hight, double radius, String description)
            {
                addPoint(station, hight, radius, description);
            }

            //------------------------------------------------------------------------------
            public void IF_AddPointByLength(double station, double hight, double tangentLength)
            {
                // This overload passes an empty description.
                AddPointByLength(station, hight, tangentLength, "");
            }

            public void IF_AddPointByLength(double station, double hight, double tangentLength, String description)
            {
                AddPointByLength(station, hight, tangentLength, description);
            }

            //------------------------------------------------------------------------------
            public bool IF_TestGradianData(bool showSignChange = true)
            {
                return testGradianData(showSignChange);
            }

            //------------------------------------------------------------------------------
            public bool IF_GetHeightAtStation(double stationValue, out double returnValue)
            {
                return getHeightAtStation(stationValue, out returnValue);
            }

            //------------------------------------------------------------------------------
            public bool IF_GetPointCoordinates(int pointIndex, out double x, out double y)
            {
                GeoPoint lastTangentPoint = null;
                GeoPoint startPoint = null;
                GeoPoint tipPoint = null;
                GeoPoint endPoint = null;
                GeoPoint nextTangentPoint = null;
                GeoPoint detailPlotPoint = null;


                // calculateDrawPoints fills the geometry for the point at pointIndex. Success is
                // judged only by nextTangentPoint being present, and it is startPoint's X and Y
                // that are returned, not the tip point.
                calculateDrawPoints(pointIndex, out lastTangentPoint, out startPoint, out tipPoint, out endPoint, out nextTangentPoint, out detailPlotPoint);
                if (nextTangentPoint != null)
                {
                    x = startPoint.X;
                    y = startPoint.Y;
                    return true;
                }
                else
                {
                    // When there is no next tangent point, x and y are set to 0 and the method
                    // reports false.
                    x = 0;
                    y = 0;
                    return false;
                }
            }

            //------------------------------------------------------------------------------
            public void IF_SetVerticalScaleFactor(double value)
            {
                // Only stores the factor. Nothing is recalculated or redrawn here.
                verticalScaleFactor = value;
            }

            //------------------------------------------------------------------------------
            public void IF_SetOffsetY(double value)
            {
                offsetY = value;
            }

            //------------------------------------------------------------------------------
            public bool IF_DrawObject(solsaBex.garvotor_interface_graphic_displaylist GL)
            {
                // The cast throws InvalidCastException if GL is any implementation other than
                // lorlaZa.localDisplayList. The same holds for HighlightStation below.
                return drawObject((lorlaZa.localDisplayList)GL);
            }

            //------------------------------------------------------------------------------
            public void IF_HighlightStation(solsaBex.garvotor_interface_graphic_displaylist GL, int highlightIndex)
            {
                HighlightStation((lorlaZa.localDisplayList)GL, highlightIndex);
            }

            public string GetNodeIconName()
            {
                return "List";
            }
            #endregion

        }

        /// <summary>
        /// A single gradient point. station, height and radius are the input values. The other
        /// fields hold values derived from them, which CreateCopy carries along.
        /// </summary>
        public class AxisGradiantPoint : IComparable<AxisGradiantPoint>
        {
            public string description = "";
            public double station;
            public double height;
            public double radius;
            public double tangentLength;
            public double slope;
            public double topStation;
            public double topHeight;
            public double startStationTangent;
            public double endStationTangent;
            public double startHeightTangent;
            public double endHeightTangent;

            public AxisGradiantPoint()
            {
                //leer
            }

            public AxisGradiantPoint(double station, double height, double radius)
            {
                this.station = station;
                this.height = height;
                this.radius = radius;
            }

            /// <summary>
            /// A start tangent station within 0.001 of zero counts as unset and falls back to
            /// station. For example, startStationTangent 0 with station 120 yields 120. A real
            /// station of 0 on a tangent is treated the same way.
            /// </summary>
            public double StartStationTangentSingificant
            {
                get
                {
                    if (Math.Abs(startStationTangent) < 0.001)
                        return station;
                    else
                        return startStationTangent;
                }
            }

            public double EndStationTangentSingificant
            {
                get
                {
                    // This uses the same 0.001 test as the start, so an unset end tangent also
                    // falls back to the point's own station.
                    if (Math.Abs(endStationTangent) < 0.001)
                        return station;
                    else
                        return endStationTangent;
                }
            }

            //Interface IComparable
            //------------------------------------------------------------------------------
            public int CompareTo(AxisGradiantPoint otherPoint)
            {
                // Points are ordered by station only, so two points at the same station compare as
                // equal whatever their height or radius. A null otherPoint throws
                // NullReferenceException.
                int retVal = 0; // "meines" == "ander""
                if (station < otherPoint.station) // "meines" < "ander"
                    retVal = -1;
                else if (station > otherPoint.station) // "meines" > "ander"
                    retVal = 1;

                return retVal;
            }

            //------------------------------------------------------------------------------
            public AxisGradiantPoint CreateCopy()
            {
                // Every field is copied one by one. Because strings are immutable, sharing the
                // description reference does not tie the copy to the original.
                AxisGradiantPoint copyPoint = new AxisGradiantPoint(this.station, this.height, this.radius)
                {
                    description = this.description,
                    tangentLength = this.tangentLength,
                    slope = this.slope,
                    topStation = this.topStation,
                    topHeight = this.topHeight,
                    startStationTangent = this.startStationTangent,
                    endStationTangent = this.endStationTangent,
                    startHeightTangent = this.startHeightTangent,
                    endHeightTangent = this.endHeightTangent
                };
                return copyPoint;
            }

        }
        #endregion


        #region Rand-Aufnahmen der Querprofile
        /// <summary>
        /// Describes one side axis taken into the cross-sections over a station range, on a given
        /// side. It is identified by its own GUID.
        /// </summary>
        public class AxisRQItem
        {
            Guid rqItemGuid;

            AxisObject sideAxis = new AxisObject();
            double sideAxisVonStation;
            double sideAxisBisStation;
            SideDef sideDefinitionAxis;

            //------------------------------------------------------------------------------
            public AxisRQItem()
            {
                // Each new item gets a fresh GUID. The setter lets loaded data replace it with a
                // stored one.
                rqItemGuid = Guid.NewGuid();
            }

            //------------------------------------------------------------------------------
            public System.Guid RqItemGuid
            {
                get { return rqItemGuid; }
                set { rqItemGuid = value; }
            }

            [LevelDisplayInTreeNavigatorAttribute(DisplayLevelTreeNavigator.editAlways)]
            [LevelDisplayInTreeViewAttribute(DisplayLevelTreeView.editAlways)]
            [CategoryAttribute("Nebenachse")]
            public AxisObject SideAxis
            {
                get { return sideAxis; }
                set { sideAxis = value; }
            }

            /// <summary>
            /// Reads and writes the AidName of the current SideAxis. If SideAxis has been set to
            /// null, both accessors throw NullReferenceException.
            /// </summary>
            [LevelDisplayInTreeNavigatorAttribute(DisplayLevelTreeNavigator.hide)]
            [LevelDisplayInTreeViewAttribute(DisplayLevelTreeView.hide)]
            [DescriptionAttribute("Entfernung")]
            [ReadOnly(true)]
            public string SideAxisName
            {
                get { return sideAxis.AidName; }
                set { sideAxis.AidName = value; }
            }

            [DescriptionAttribute("von Station")]
            [LevelDisplayInTreeNavigatorAttribute(DisplayLevelTreeNavigator.editAlways)]
            [LevelDisplayInTreeViewAttribute(DisplayLevelTreeView.editAlways)]
            public double SideAxisVonStation
            {
                get { return sideAxisVonStation; }
                set { sideAxisVonStation = value; }
            }

            [DescriptionAttribute("bis Station")]
            [LevelDisplayInTreeNavigatorAttribute(DisplayLevelTreeNavigator.editAlways)]
            [LevelDisplayInTreeViewAttribute(DisplayLevelTreeView.editAlways)]
            public double SideAxisBisStation
            {
                get { return sideAxisBisStation; }
                set { sideAxisBisStation = value; }
            }

            [DescriptionAttribute("Lage (links-rechts)")]
            [LevelDisplayInTreeNavigatorAttribute(DisplayLevelTreeNavigator.editAlways)]
            [LevelDisplayInTreeViewAttribute(DisplayLevelTreeView.editAlways)]
            public SideDef SideDefinitionAxis
            {
                get { return sideDefinitionAxis; }
                set { sideDefinitionAxis = value; }
            }

            //------------------------------------------------------------------------------
            public static int CompareByAxisRQItemValue(AxisRQItem a, AxisRQItem b)
            {
                // Orders items by their start station only, for use as a Comparison in List.Sort.
                // Items with equal start stations compare as 0.
                return a.sideAxisVonStation.CompareTo(b.sideAxisVonStation);
            }
        }
        #endregion
        #region Pfähle
        /// <summary>
        /// A stake point with station, number, code and distance from the centre line. Its
        /// coordinates are set through the X, Y and Z of the base point.
        /// </summary>
        public class StakePoint : CommonDataNamedPoint
        {
            bool isSecondaryPoint = false;
            /// <summary>
            /// A station of -1 marks a stake whose station was never set. CompareByStationValue
            /// therefore sorts such stakes ahead of any non-negative station.
            /// </summary>
            double pointStation = -1.0; //garvotor_stationMeasureLength
            string pointNumber = ""; //garvotor_stationNumber
            double distance; //garvotor_distanceFromCenterLine
            string pointCode = "";

            public StakePoint()
            {
            }

            //------------------------------------------------------------------------------
            public StakePoint(double stationValue, string pointNumber, string pointCode,
                              double xCoord, double yCoord, double zCoord, double distance, bool isSecondaryPoint = false)
            {
                this.isSecondaryPoint = isSecondaryPoint;
                this.pointStation = stationValue;
                this.pointNumber = pointNumber;
                this.pointCode = pointCode;
                this.X = xCoord;
                this.Y = yCoord;
                this.Z = zCoord;
                this.distance = distance;
            }

            //------------------------------------------------------------------------------
            public double PointStation
            {
                get { return pointStation; }
                set { pointStation = value; }
            }

            //------------------------------------------------------------------------------
            public string PointNumber
            {
                get { return pointNumber; }
                set { pointNumber = value; }
            }

            //------------------------------------------------------------------------------
            public double Distance
            {
                get { return distance; }
                set { distance = value; }
            }

            //------------------------------------------------------------------------------
            public bool IsSecondaryPoint
            {
                get { return isSecondaryPoint; }
                set { isSecondaryPoint = value; }
            }

            //------------------------------------------------------------------------------
            public string PointCode
            {
                get { return pointCode; }
                set { pointCode = value; }
            }

            //------------------------------------------------------------------------------
            protected override bool LoadedStateResponsibility
            {
                get
                {
                    // This is true only for exactly StakePoint. Any subclass gets false, even
                    // though it inherits this override.
                    return this.GetType() == typeof(Data.StakePoint);
                }
            }

            //------------------------------------------------------------------------------
            public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer
            {
                get
                {
                    // A new comparer instance is returned on every read of this property.
                    return new StakePointSerializationEquality();
                }
            }

            protected class StakePointSerializationEquality : CommonDataNamedPoint.CommonDataNamedPointSerializationEquality,
                                                              IEqualityComparer<CommonDataNamedPoint>,
                                                              IEqualityComparer<Data.StakePoint>
            {
                public StakePointSerializationEquality() : base() { }

                /// <summary>
                /// Uses the StakePoint overload only when both arguments are StakePoints. In every
                /// other case, including null, the base comparison decides.
                /// </summary>
                public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
                {
                    StakePoint xStakePoint = x as StakePoint;
                    if (xStakePoint != null)
                    {
                        StakePoint yStakePoint = y as StakePoint;
                        if (yStakePoint != null)
                        {
                            return this.Equals(xStakePoint, yStakePoint);
                        }
                    }
                    return base.Equals(x, y);
                }

                public virtual bool Equals(StakePoint x, StakePoint y)
                {
                    // Only the base comparison decides. Station, number, code and distance take no
                    // part in this equality.
                    if (!base.Equals((CommonDataNamedPoint)x, (CommonDataNamedPoint)y)) return false;

                    return true;
                }

                public virtual int GetHashCode(StakePoint obj)
                {
                    // The hash comes from the GUID of the point's ID, so points that share an ID
                    // share a hash.
                    return obj.GetID().GetGUID().GetHashCode();
                }
            }

            /// <summary>
            /// Orders stakes by PointStation ascending, for use with List.Sort. A null argument
            /// throws NullReferenceException.
            /// </summary>
            public static int CompareByStationValue(Data.StakePoint a, Data.StakePoint b)
            {
                double aStation = a.PointStation;
                return aStation.CompareTo(b.PointStation);
            }
        }
        #endregion

        /// <summary>
        /// A numbered point with X and Y values and two free text fields. It has no logic and only
        /// stores what is set on it.
        /// </summary>
        public class AxisIntersectionPoint
        {
            int number;
            double xValue;
            double yValue;
            string codeString = "";
            string hzString = "";

            public AxisIntersectionPoint() { } //So that EditSurveyPoint can be used.

            public int Number
            {
                get { return number; }
                set { number = value; }
            }

            public double YValue
            {
                get { return yValue; }
                set { yValue = value; }
            }

            public double XValue
            {
                get { return xValue; }
                set { xValue = value; }
            }

            public string HzString
            {
                get { return hzString; }
                set { hzString = value; }
            }

            public string CodeString
            {
                get { return codeString; }
                set { codeString = value; }
            }
        }

        public class ConnectionLine
        {
            GeometrieManager.GeoLine connectionGeoLine = new GeometrieManager.GeoLine();
            double connectionDistance;
            string connectionType = "";
            double firstAxisStation;
            double secondAxisStation;
            string sideToComparedAxis = "";

            /// <summary>
            /// The constructor replaces the initial GeoLine with connectionLine, so
            /// ConnectionGeoLine holds exactly what was passed, including null.
            /// </summary>
            public ConnectionLine(GeometrieManager.GeoLine connectionLine, string typeString, double distanceDouble,
                                    double firstAxisStation, double secondAxisStation, string sideToAxis)
            {
                this.connectionGeoLine = connectionLine;
                this.connectionDistance = distanceDouble;
                this.connectionType = typeString;
                this.firstAxisStation = firstAxisStation;
                this.secondAxisStation = secondAxisStation;
                this.sideToComparedAxis = sideToAxis;
            }

            public GeometrieManager.GeoLine ConnectionGeoLine
            {
                get { return connectionGeoLine; }
                set { connectionGeoLine = value; }
            }

            public double ConnectionDistance
            {
                get { return connectionDistance; }
                set { connectionDistance = value; }
            }

            public double FirstAxisStation
            {
                get { return firstAxisStation; }
                set { firstAxisStation = value; }
            }

            public double SecondAxisStation
            {
                get { return secondAxisStation; }
                set { secondAxisStation = value; }
            }

            public string ConnectionType
            {
                get { return connectionType; }
                set { connectionType = value; }
            }

            public string SideToComparedAxis
            {
                get { return sideToComparedAxis; }
                set { sideToComparedAxis = value; }
            }
        }


        public enum GARVOTOR_Unit
        {
            Grad, //Atan berechneter Winkel wird ausgegenen als 360/6.28 
            Gon, //Atan berechneter Winkel wird ausgegenen als 400/6.28
            Prozent, //Atan berechneter Winkel wird ausgegenen als 100/Tan Winkel *PI/180
            einsZuN, //tan(abgelesen)/tan(soll) Beispiel  1:80
            leer
        };



        public enum ExtendModes
        {
            AppendRadiusStart,
            AppendRadiusStartBeforeCloth,
            AppendStraightStart,
            AppendRadiusEnd,
            AppendStraightEnd,
            ExtendRadiusEnd,
            ExtendStraightEnd,
            UnDefined
        }

        public enum dgmCutType
        {
            all,
            filter,
            edges
        }

    }
}


namespace AchsManager
{
    public class LoadBuffer
    {
        /// <summary>
        /// The list starts out empty and non-null, so callers can add to it at once.
        /// </summary>
        public System.Collections.Generic.List<AchsManager.Data.AxisTrackSlopeItem> itemList = new System.Collections.Generic.List<AchsManager.Data.AxisTrackSlopeItem>();
    }
}

namespace AchsManager
{
    public class AxisLink : BaseClassGUIDLink
    {
        public AxisLink() : base()
        {
            //make a new empty link
        }

        /// <summary>
        /// Return the linked axis object. Null if the link has never been established.
        /// </summary>
        public AchsManager.Data.AxisObject GetAxis()
        {
            // GetAxis returns null both when GetLink finds nothing and when the linked object is
            // not an AxisObject.
            InterfaceReferenceGUID link = GetLink();
            if (link is AchsManager.Data.AxisObject)
                return (AchsManager.Data.AxisObject)link;
            return null;
        }

        public override InterfaceReferenceGUID GetLink()
        {
            // A link object that is already held is returned first, without searching the axis
            // list.
            if (this.linkToObject != null) return this.linkToObject;

            // An empty GUID means the link was never set, so no search is made.
            if (this.InternalReferenceID == Guid.Empty) return null; //the link has never been established !
            // The search runs over Data._Instance.listOfAxes by ID and returns null when no axis
            // matches. The result is not cached, so every call without linkToObject searches
            // again.
            var returnLink = AchsManager.Data._Instance.listOfAxes.FirstOrDefault(a => a.ID == this.InternalReferenceID);

            return returnLink;
        }

    }
}
