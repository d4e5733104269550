/*
 * Calculates geometry on station-based axes: connection rows between two axes, curve intersection
 * points, stake points with optional secondary points, parallel axes, station lists rebuilt from
 * curves, and 3D cross-section lines that are triangulated into a terrain horizon or turned into
 * volume objects. Callers reach the shared instance through _Instance, which returns whatever
 * implementation the container holds, so a derived class can replace the virtual dialog hooks. The
 * methods share state through fields. calculateTrackWidthCutPoints fills the two side cut lists
 * that calculate3DRQData and determineSideAxesCutPointsRecursive read. calculate3DRQData sets
 * currentMainAxis, which the track-width lookups in calculateStakePoints and
 * calculateTrackWidthCutPoints need before they run. calculateAxisCut replaces axisConnectionLines
 * on each call, and SelectStationFree sets the axis that the drag preview callback projects onto.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static AchsManager.Data;
using valtenia.VectorGeometry;
using DevExpress.XtraTreeList.Nodes;
using GeometrieManager;
using dalnoRix;
using static dalnoRix.EQPAxisTool;
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using lorlaZa;
using zendeRa;
using caltaBex;
using fennoNor;
using fennoNor.fenreNo;
using fennoNor.Extensions.Generic;
using System.Drawing;
using WelvaNix;
using ObreDex;
using zalroRia;
using TallaZo;
using quaveNia;

using Point = valtenia.VectorGeometry.Point;

using zendaZa;

namespace AchsManager
{
    /// <summary>
    /// Groups the axis calculations with the few fields they pass between calls; its virtual
    /// members return fixed defaults unless a derived class overrides them.
    /// </summary>
    public class Fachkonzept
    {
        /// <summary>
        /// Connection lines from the last calculateAxisCut call. The method assigns a fresh list at
        /// its start and adds one ConnectionLine for each row it writes, so after the call this
        /// list and the returned table describe the same cuts. The table is sorted afterwards,
        /// while this list keeps the order in which stations were processed.
        /// </summary>
        public List<ConnectionLine> axisConnectionLines = new List<ConnectionLine>();
        /// <summary>
        /// First right-side cut found by calculateTrackWidthCutPoints. The method clears this list
        /// on entry and adds at most one entry, so index 0 is the only element its readers use.
        /// </summary>
        private List<SideAxisCutObject> sideAxisCutpointsStationPositive = new List<SideAxisCutObject>();
        /// <summary>
        /// Left-side counterpart of the positive list, filled and cleared by
        /// calculateTrackWidthCutPoints under the same one-entry rule. calculate3DRQData compares
        /// negative point offsets against the AxisDistance of its first element.
        /// </summary>
        private List<SideAxisCutObject> sideAxisCutpointsStationNegative = new List<SideAxisCutObject>();
        
        /// <summary>
        /// Axis that CallDraggingMoveStation projects the cursor onto. SelectStationFree sets it
        /// before the interactive context starts dragging and does not reset it afterwards; while
        /// it is null the callback draws nothing.
        /// </summary>
        private AxisObject _draggingAxis = null;

        /// <summary>
        /// Main axis for the track-width lookups. calculateStakePoints passes its ID and the object
        /// itself to getDistanceAndHeightAtStation whenever a track width is supplied, and
        /// calculateTrackWidthCutPoints walks its axisTrackWidths, so it must be set before those
        /// calls. calculate3DRQData assigns it from the axis ID it receives.
        /// </summary>
        public AxisObject currentMainAxis = null;
        public Fachkonzept()
        {
           
        }

        /// <summary>
        /// Returns the implementation held by ImplementationContainer, which may be a class derived
        /// from this one, so calls made through it reach any overrides of the virtual members
        /// below.
        /// </summary>
        public static Fachkonzept _Instance
        {
            get { return ImplementationContainer<Fachkonzept>.Instance.Implementation; }
        }

        /// <summary>
        /// Returns true without showing anything, so a caller that asks for confirmation proceeds.
        /// Because it is virtual, the implementation reached through _Instance can override it with
        /// a real dialog that uses the mBoxButtons and mBoxIcons values.
        /// </summary>
        public virtual bool showMessageBox(string caption, String text, mBoxButtons  buttons, mBoxIcons  icon)
        {
            return true;
        }
        /// <summary>
        /// Returns 0.0 unless a derived implementation overrides it.
        /// </summary>
        public virtual double showAxisConstant()
        {
            return 0.0;
        }
        /// <summary>
        /// Returns an empty list, meaning no axis was chosen, unless a derived implementation
        /// overrides it.
        /// </summary>
        public virtual List<String> showAxisSelect(List<String> axesList)
        {
            return new List<string>();
        }

        /// <summary>
        /// Recalculates the data of all axes through Data._Instance; because it is virtual, a
        /// derived implementation can replace this step.
        /// </summary>
        public virtual void refreshAxesData()
        {
            Data._Instance.calculateAllAxisData();
        }

        /// <summary>
        /// Returns false and changes no visibility unless a derived implementation overrides it.
        /// </summary>
        public virtual bool SetVisibilityOnExternalDataNode(
            garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            return false;
        }

        /// <summary>
        /// Cuts a fixed-width field out of inVal and returns it as "whole,fraction", with the comma
        /// of the German culture that the callers parse it in. With no dot in inVal, the last
        /// decLen digits become the fraction. For example, "12345" with decLen 3 gives "12,345",
        /// and "45" gives "0,045". When inVal contains a dot, the field is split at its last dot.
        /// A blank field gives "???".
        /// </summary>
        public String getValFromString(String inVal, int start, int lenVal, int decLen)
        {
            // "???" is the result only for a field that holds nothing but blanks; every other path
            // overwrites it before returning.
            String outVal = "???";
            int sep = 0;
            String pre;
            String post;

            // The field is cut before any check, so start plus lenVal must lie within inVal, or
            // Substring throws ArgumentOutOfRangeException.
            String valS = inVal.Substring(start, lenVal);
            if (valS.Trim() == "")
                {
                    return outVal;
                }

            if (inVal.Contains("."))
            {
                valS = inVal.Substring(start,lenVal);
                // The split uses the last dot, so for a field "1.234.5" the whole part is "1.234"
                // and the fraction is "5". Padding blanks stay in pre until the final Trim: a
                // field "  12.5" gives "12,5".
                sep = valS.LastIndexOf(".");
                pre = valS.Substring(0, sep);
                post = valS.Substring(sep + 1);
            }
            else
            {
                // Only the Trim has an effect here, because this branch runs only when inVal has
                // no dot; it drops the padding before the digits are counted. For example, "
                // 1234" with decLen 2 becomes "1234" and then "12,34".
                valS = inVal.Substring(start, lenVal).Replace(".", "").Trim();
                // A value with no more digits than decLen is entirely fraction. For example, "123"
                // with decLen 3 gives "0,123".
                if (decLen >= valS.Length)
                {
                    outVal = "0," + valS.PadLeft(3, '0');
                    return outVal;
                }
                // For example, "1234567" with decLen 2 gives sep 5, pre "12345" and post "67", so
                // the result is "12345,67".
                sep = valS.Length - decLen;
                pre = valS.Substring(0, sep);
                post = valS.Substring(sep, decLen);
            }
            // A blank fraction, as in a field "12." that ends in its dot, is written as "000",
            // which gives "12,000".
            if (post.Trim() == "")
                post = "000";
            outVal = pre + "," + post;
            outVal = outVal.Trim();
            return outVal;
        }
        /// <summary>
        /// Removes near-duplicate stations from every loaded axis and reports each removal. It
        /// walks each axis's stations backwards, pair by pair. When two neighbours differ by less
        /// than 0.01, the later one (index i) is removed and a message with the axis ID and the
        /// removed station value is added to the returned list. An empty list means no axis had
        /// such a pair.
        /// </summary>
        public System.Collections.Generic.List<String> CheckStationDistances()
        {
            List<String> outVal = new List<string>();

            // Stations are removed from the axes while the axis list itself is only read, so this
            // foreach is not disturbed by the removals.
            foreach(AxisObject axis in Data._Instance.listOfAxes)
            {
                for (int i = axis.AxisStations.Count - 1; i > 0; i--)
                {
                    if (Math.Abs(axis.AxisStations[i].StationValue - axis.AxisStations[i - 1].StationValue) < 0.01)
                    {
                        outVal.Add("BEI AXIS " + axis.AxisID + " WAR STATION IN ENTFERNUNG " + axis.AxisStations[i].StationValue.ToString());
                        axis.RemoveStation(i);
                        // Setting i to the new Count makes the loop's decrement restart the scan
                        // at the last pair, so indices stay valid after RemoveStation and runs of
                        // close stations shrink one removal at a time. For example, 0, 10, 10.004,
                        // 10.008, 20 first loses 10.008 (compared with 10.004), then 10.004
                        // (compared with 10), which leaves 0, 10, 20.
                        i = axis.AxisStations.Count;
                    }
                }
            }

            return outVal;
        }

        /// <summary>
        /// Forwards to Data._Instance, which performs the actual file check.
        /// </summary>
        public bool checkForValidD50ImportFile (string fileName)
        {
            return Data._Instance.checkForValidD50ImportFile(fileName);
        }

        /// <summary>
        /// Forwards the import to Data._Instance; the axis list is changed there, not here.
        /// </summary>
        public void importAxisData(string fileName)
        {
            Data._Instance.importAxisData(fileName);
 
        }

        /// <summary>
        /// Forwards the XML import to Data._Instance.
        /// </summary>
        public void importXMLAxisData(string fileName)
        {
            Data._Instance.importXMLAxisData(fileName);
        }

        /// <summary>
        /// Builds a table of connecting points between two axes, one row per station that produces
        /// a cut. With indicator "Vorgabe", a long cross line at each station of firstAxis is cut
        /// with secondAxis. With any other indicator, each station of secondAxis is first projected
        /// onto firstAxis and the cross line is built there. Both the stored stations and the
        /// calculation stations are processed, a nonzero offset replaces an axis by its parallel
        /// for the geometry, and the result comes back sorted by axis_station.
        /// </summary>
        public DataTable calculateAxisCut(string indicator, AxisObject firstAxis, AxisObject secondAxis, double firstOffset, double secondOffset)
        {
            double stat = 0.0;
            double stat2 = 0.0;
            double actStation = 0.0;
            DataTable dataTable = new DataTable();
            DataRow dr;
            // Declare DataColumn and DataRow variables.
            DataColumn column;

            // Create new DataColumn, set DataType, ColumnName, and add to DataTable.
            column = dataTable.Columns.Add("axis_station", typeof(System.Double));

            // cut_dist holds the unrounded 2D distance; the other columns are rounded to three
            // decimals when the rows are written.
            column = dataTable.Columns.Add("cut_x", typeof(System.Double));
            column = dataTable.Columns.Add("cut_y", typeof(System.Double));
            column = dataTable.Columns.Add("cut_dist", typeof(System.Double));
            column = dataTable.Columns.Add("cut_station", typeof(System.Double));

            List<EQPTAxisCutPoint> cutpointList1 = new List<EQPTAxisCutPoint>();
            List<EQPTAxisCutPoint> cutpointList2 = new List<EQPTAxisCutPoint>();

            // A new list is assigned instead of calling Clear, so a caller that kept the previous
            // list still holds the previous result.
            axisConnectionLines = new List<ConnectionLine>();
            GeoTool.SideDef side1Def = default(GeoTool.SideDef);
            GeoTool.SideDef side2Def = default(GeoTool.SideDef);
            GeoLine line1 = new GeoLine();
            GeoLine line2 = new GeoLine();
            GeoPoint p1 = new GeoPoint();
            GeoPoint p2 = new GeoPoint();
            GeoConnectedCurve con1 = new GeoConnectedCurve();

            AxisObject afo1 = new AxisObject();
            AxisObject afo2 = new AxisObject();
            AxisObject tempAxisFo1Parallel = new AxisObject();
            AxisObject tempAxisFo2Parallel = new AxisObject();

            // Both axes build their geometry from their stations first, because
            // calculateAxisParallel and every cut and projection call below reads InternalAxis.
            firstAxis.initializeGeometry();
            secondAxis.initializeGeometry();
            // A nonzero offset swaps in a parallel axis for the geometry only; the stations are
            // still taken from firstAxis and secondAxis. If no parallel can be made (see the
            // radius check in calculateAxisParallel), the method returns a new table with no
            // columns, and axisConnectionLines stays empty.
            if (firstOffset != 0.0)
            {
                tempAxisFo1Parallel = calculateAxisParallel(firstAxis, "96459", "hallo", firstOffset);
                if (tempAxisFo1Parallel == null)
                {
                    return new DataTable();
                }
                afo1 = tempAxisFo1Parallel;
            } else
            {
                afo1 = firstAxis;
            }
            if (secondOffset != 0.0)
            {
                tempAxisFo2Parallel = calculateAxisParallel(secondAxis, "96459", "hallo", secondOffset);
                if (tempAxisFo2Parallel == null)
                {
                    return new DataTable();
                }
                afo2 = tempAxisFo2Parallel;
            }
            else
            {
                afo2 = secondAxis;
            }


            // Only the exact, case-sensitive string "Vorgabe" selects the first-axis mode.
            if (indicator == "Vorgabe")
            {
                //0 bis Vorgabeachsenzahl

                for (int i = 0; i < firstAxis.AxisStations.Count; i++)
                {
                    actStation = firstAxis.AxisStations[i].StationValue;
                    // Cross line reaching 1000 to each side of the station point, with p1 set to
                    // the point on afo1. A cut farther than 1000 from the station point is not
                    // found.
                    afo1.InternalAxis.CreateLineAtStation(actStation, 1000.0, 1000.0, ref line1, ref p1);
                    cutpointList1.Clear();
                    // Only the first returned cut point is used. When the line misses afo2, no row
                    // and no connection line are written for that station.
                    if (afo2.InternalAxis.GetCutpointsByLine(line1, ref cutpointList1, p1, true))
                    {
                        // Distance between the station point and the cut point; for example, (0,0)
                        // to (3,4) gives 5.
                        double axisdistance = GeoTool.Get().CoordDistance2D(p1.X, p1.Y,
                            cutpointList1[0].CutPoint.X, cutpointList1[0].CutPoint.Y);
                        // stat is the station of the cut point on afo2 and goes into cut_station.
                        // The projection onto afo1 that follows is used only for side2Def, which
                        // fixes the direction of the connection line.
                        bool axisCut1 = afo2.InternalAxis.GetStationByPoint(cutpointList1[0].CutPoint, out stat,
                            out side1Def);
                        bool axisCut2 = afo1.InternalAxis.GetStationByPoint(cutpointList1[0].CutPoint, out stat2,
                            out side2Def);
                        // For a cut on the left, the GeoLine runs from the cut point to the
                        // station point; otherwise it runs from the station point to the cut
                        // point. The last ConnectionLine argument also differs between the two
                        // cases.
                        if (side2Def == GeoTool.SideDef.SideLeft)
                        {
                            axisConnectionLines.Add(new ConnectionLine(new GeoLine(cutpointList1[0].CutPoint.X, cutpointList1[0].CutPoint.Y, p1.X, p1.Y), "Linien", axisdistance, actStation, stat, "1"));
                        }
                        else
                        {
                            axisConnectionLines.Add(new ConnectionLine(new GeoLine(p1.X, p1.Y, cutpointList1[0].CutPoint.X, cutpointList1[0].CutPoint.Y), "Linien", axisdistance, actStation, stat, "18"));
                        }
                        {
                            // The bare block only groups the row assembly; dr is reused for every
                            // row.
                            dr = dataTable.NewRow();
                            dr["axis_station"] = Math.Round(actStation, 3);
                            dr["cut_x"] = Math.Round(cutpointList1[0].CutPoint.X, 3);
                            dr["cut_y"] = Math.Round(cutpointList1[0].CutPoint.Y, 3);
                            dr["cut_dist"] = axisdistance;
                            dr["cut_station"] = Math.Round(stat, 3);
                            dataTable.Rows.Add(dr);
                        }
                    }

                }

            }
            else
            {
                //0 bis Netzachsenzahl
                for (int i = 0; i < secondAxis.AxisStations.Count; i++)
                {
                    //Station auf 2. Achse 10m
                    actStation = secondAxis.AxisStations[i].StationValue;
                    // This short 10/10 line is built only to get p1, the point of this station on
                    // afo2.
                    bool experiment = afo2.InternalAxis.CreateLineAtStation(actStation, 10, 10.0, ref line1, ref p1);
                    // Projects that point onto afo1 to get the matching station stat and the side
                    // on which the point lies.
                    bool axisCut1 = afo1.InternalAxis.GetStationByPoint(new GeoPoint(p1.X, p1.Y), out stat, out side1Def);
                    // Stations whose side comes back as the enum's zero value are skipped.
                    if (side1Def != 0)
                    {
                        // Cross line on afo1 at the projected station, to be cut against afo2
                        // below; its point p2 lies on afo1.
                        bool experiment2 = afo1.InternalAxis.CreateLineAtStation(stat, 1000.0, 1000.0, ref line2, ref p2);
                        cutpointList2.Clear();
                        if (afo2.InternalAxis.GetCutpointsByLine(line2, ref cutpointList2, p2, true))
                        { 
                            // Distance from the point on afo1 to the cut point on afo2.
                            double axisdistance = GeoTool.Get().CoordDistance2D(p2.X, p2.Y,
                                cutpointList2[0].CutPoint.X, cutpointList2[0].CutPoint.Y);
                            // stat2 is the station of the cut point measured on afo1 and is
                            // written as cut_station, while axis_station keeps the station of
                            // secondAxis.
                            bool axisCut2 = afo1.InternalAxis.GetStationByPoint(cutpointList2[0].CutPoint, out stat2,
                                out side2Def);
                            if (side2Def == GeoTool.SideDef.SideLeft)
                            {
                                axisConnectionLines.Add(new ConnectionLine(new GeoLine(cutpointList2[0].CutPoint.X, cutpointList2[0].CutPoint.Y, p2.X, p2.Y), "Linien", axisdistance, actStation, stat2, "1"));
                            }
                            else
                            {
                                axisConnectionLines.Add(new ConnectionLine(new GeoLine(p2.X, p2.Y, cutpointList2[0].CutPoint.X, cutpointList2[0].CutPoint.Y), "Linien", axisdistance, actStation, stat2, "18"));
                            }
                            {
                                dr = dataTable.NewRow();
                                dr["axis_station"] = Math.Round(actStation, 3);
                                // In this mode cut_x and cut_y hold p2, the point on afo1, not the
                                // cut point on afo2 as in the "Vorgabe" mode.
                                dr["cut_x"] = Math.Round(p2.X, 3);
                                dr["cut_y"] = Math.Round(p2.Y, 3);
                                dr["cut_dist"] = axisdistance;
                                dr["cut_station"] = Math.Round(stat2, 3);
                                dataTable.Rows.Add(dr);
                            }
                        }
                    }
                }
            }



            // Second pass over the calculation stations, with the same logic as the first pass.
            // Rows from both passes go into the same table, so a value present in both station
            // lists yields two rows.
            if (indicator == "Vorgabe")
            {
                // Sorting CalcStations only changes the processing order and the order of
                // axisConnectionLines; the final table is sorted anyway.
                firstAxis.SortCalcStations();
                for (int i = 0; i < firstAxis.CalcStations.Count; i++)
                {
                    actStation = firstAxis.CalcStations[i].StationValue;
                    afo1.InternalAxis.CreateLineAtStation(actStation, 1000.0, 1000.0, ref line1, ref p1);
                    cutpointList1.Clear();
                    if (afo2.InternalAxis.GetCutpointsByLine(line1, ref cutpointList1, p1, true))
                    {
                        double axisdistance = GeoTool.Get().CoordDistance2D(p1.X, p1.Y,
                            cutpointList1[0].CutPoint.X, cutpointList1[0].CutPoint.Y);
                        bool axisCut1 = afo2.InternalAxis.GetStationByPoint(cutpointList1[0].CutPoint, out stat,
                            out side1Def);
                        bool axisCut2 = afo1.InternalAxis.GetStationByPoint(cutpointList1[0].CutPoint, out stat2,
                            out side2Def);
                        if (side2Def == GeoTool.SideDef.SideLeft)
                        {
                            axisConnectionLines.Add(new ConnectionLine(new GeoLine(cutpointList1[0].CutPoint.X, cutpointList1[0].CutPoint.Y, p1.X, p1.Y), "Linien", axisdistance, actStation, stat, "1"));
                        }
                        else
                        {
                            axisConnectionLines.Add(new ConnectionLine(new GeoLine(p1.X, p1.Y, cutpointList1[0].CutPoint.X, cutpointList1[0].CutPoint.Y), "Linien", axisdistance, actStation, stat, "18"));
                        }
                        {
                            dr = dataTable.NewRow();
                            dr["axis_station"] = Math.Round(actStation, 3);
                            dr["cut_x"] = Math.Round(cutpointList1[0].CutPoint.X, 3);
                            dr["cut_y"] = Math.Round(cutpointList1[0].CutPoint.Y, 3);
                            dr["cut_dist"] = axisdistance;
                            dr["cut_station"] = Math.Round(stat, 3);
                            dataTable.Rows.Add(dr);
                        }
                    }
                }


            }
            else
            {
                secondAxis.SortCalcStations();
                for (int i = 0; i < secondAxis.CalcStations.Count; i++)
                {
                    //Station auf 2. Achse 10m
                    actStation = secondAxis.CalcStations[i].StationValue;
                    bool experiment = afo2.InternalAxis.CreateLineAtStation(actStation, 10, 10.0, ref line1, ref p1);
                    bool axisCut1 = afo1.InternalAxis.GetStationByPoint(new GeoPoint(p1.X, p1.Y), out stat, out side1Def);
                    if (side1Def != 0)
                    {
                        bool experiment2 = afo1.InternalAxis.CreateLineAtStation(stat, 1000.0, 1000.0, ref line2, ref p2);
                        cutpointList2.Clear();
                        if (afo2.InternalAxis.GetCutpointsByLine(line2, ref cutpointList2, p2, true))
                        {
                            double axisdistance = GeoTool.Get().CoordDistance2D(p2.X, p2.Y,
                                cutpointList2[0].CutPoint.X, cutpointList2[0].CutPoint.Y);

                            bool axisCut2 = afo1.InternalAxis.GetStationByPoint(cutpointList2[0].CutPoint, out stat2,
                                out side2Def);
                            if (side2Def == GeoTool.SideDef.SideLeft)
                            {
                                axisConnectionLines.Add(new ConnectionLine(new GeoLine(cutpointList2[0].CutPoint.X, cutpointList2[0].CutPoint.Y, p2.X, p2.Y), "Linien", axisdistance, actStation, stat2, "1"));
                            }
                            else
                            {
                                axisConnectionLines.Add(new ConnectionLine(new GeoLine(p2.X, p2.Y, cutpointList2[0].CutPoint.X, cutpointList2[0].CutPoint.Y), "Linien", axisdistance, actStation, stat2, "18"));
                            }
                            {
                                dr = dataTable.NewRow();
                                dr["axis_station"] = Math.Round(actStation, 3);
                                dr["cut_x"] = Math.Round(p2.X, 3);
                                dr["cut_y"] = Math.Round(p2.Y, 3);
                                dr["cut_dist"] = axisdistance;
                                dr["cut_station"] = Math.Round(stat2, 3);
                                dataTable.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
            // The sort is set on the view, and ToTable copies the rows in that order into a new
            // table, so the caller receives the rows in ascending axis_station order.
            dataTable.DefaultView.Sort = "axis_station ASC";
            dataTable = dataTable.DefaultView.ToTable();
            return dataTable;
        }

        /// <summary>
        /// Intersects every curve element of firstAxis with every element of secondAxis and stores
        /// each absolute meet point as a named point in a project point group. The return value is
        /// GetPointCount of that group, which includes points already in it, so with a shared group
        /// name the count also covers earlier calls.
        /// </summary>
        public int calculateAxisIntersections(AxisObject firstAxis, AxisObject secondAxis, string globalPointGroupName, bool refreshGraphic = true)
        {
            // Both axes rebuild their curve lists from their definitions before the pairwise loop
            // reads CurveList.
            bool createAx1 = firstAxis.InternalAxis.CreateGeomByDef();
            bool createAx2 = secondAxis.InternalAxis.CreateGeomByDef();

            CommonDataNamedPoint cutPoint = null;
            GeoToolIntersection geoToolIntersect = new GeoToolIntersection();
            int count = 0;
            int numCutPoints = 0;

            CommonDataNamedPointGroupInternal currentPointGroup;

            // With no group name, a group named after both axis IDs is used and cleared, so
            // recalculating the same pair replaces its earlier points. A named group is not
            // cleared here and collects points across calls.
            if (globalPointGroupName == "")
            {
                currentPointGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("CUTPOINTS " + firstAxis.AxisID + " / " + secondAxis.AxisID, "2.1", "CUTPOINTS " + firstAxis.AxisID + " / " + secondAxis.AxisID);
                currentPointGroup.GetPointList().Clear();
            }
            else
            {
                currentPointGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(globalPointGroupName, "2.1", globalPointGroupName);
            }
            // Numbering continues one above the highest point number in the whole point source
            // (101 when 100 is the highest) and rises by one for each stored point.
            int numPoint = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;

            for (int i = 0; i < firstAxis.InternalAxis.AXIS.CurveList.Count; i++)
            {
                for (int k = 0; k < secondAxis.InternalAxis.AXIS.CurveList.Count; k++)
                {
                    // One intersection helper is reused and cleared for every element pair.
                    geoToolIntersect.Clear();
                    geoToolIntersect.SetData(firstAxis.InternalAxis.AXIS.CurveList[i], secondAxis.InternalAxis.AXIS.CurveList[k]);
                    geoToolIntersect.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
                    bool test = geoToolIntersect.Perform();
                    count = geoToolIntersect.GetCutCount();
                    for (int j = 0; j < count; j++)
                    {
                        // Besides the OnlyAbsolutePoints mode, only meet points flagged
                        // MeetAbsolute are stored.
                        if (geoToolIntersect.GetCutPoint(j).MeetPointDef == GeoTool.MeetPointDef.MeetAbsolute)
                        {
                            numCutPoints = numCutPoints + 1;
                            cutPoint = new CommonDataNamedPoint();
                            cutPoint.X = ((GeoPoint)geoToolIntersect.GetCutPoint(j)).X;
                            cutPoint.Y = ((GeoPoint)geoToolIntersect.GetCutPoint(j)).Y;
                            cutPoint.Z = ((GeoPoint)geoToolIntersect.GetCutPoint(j)).Z;
                            // The code "first / second" records which axes produced the point; the
                            // same crossing computed with the axes swapped gets the code in the
                            // other order.
                            cutPoint.Code = firstAxis.AxisID + " / " + secondAxis.AxisID;
                            cutPoint.Name = numPoint.ToString();
                            currentPointGroup.GetPointList().Add(cutPoint);
                            numPoint = numPoint + 1;
                        }
                    }
                }
            }

            // With refreshGraphic false, the group is filled but not redrawn, which leaves the
            // redraw to the caller.
            if (refreshGraphic)
            {
                currentPointGroup.GetDrawDataBuffer().Redraw();
                projectManagermentUI._Instance.CallReloadPointgroup();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            }
           
            return currentPointGroup.GetPointCount();

        }
        /// <summary>
        /// Recalculates cut points for every ordered pair of loaded axes into the shared
        /// "CUTPOINTS_AXIS" group. The group is cleared once at the start, each inner call appends
        /// points and redraws, and a final redraw follows. Because both (A, B) and (B, A) are
        /// visited, each pair is computed in both orders, with codes "A / B" and "B / A". Returns
        /// the group's total point count after the last pair, or 0 when fewer than two axes exist.
        /// </summary>
        public int calculateAllAxisIntersections()
        {
            int numIntersections = 0;

            CommonDataNamedPointGroupInternal currentPointGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup("CUTPOINTS_AXIS", "2.1", "CUTPOINTS_AXIS");
            currentPointGroup.GetPointList().Clear();

            foreach (AxisObject axis1 in Data._Instance.listOfAxes)
            {
                foreach (AxisObject axis2 in Data._Instance.listOfAxes)
                {
                    // This is a reference comparison, so an axis is never intersected with itself.
                    if (axis1 != axis2)
                    {
                        numIntersections = calculateAxisIntersections(axis1, axis2, "CUTPOINTS_AXIS", true);
                    }

                    }
                }
            currentPointGroup.GetDrawDataBuffer().Redraw();
            projectManagermentUI._Instance.CallReloadPointgroup();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            return numIntersections;
        }
        
        /// <summary>
        /// Replaces axisObject.axisStakePoints with stake points at offsets from the axis. When
        /// isAxisStationCalculationChecked is set, points come first from the stored stations. They
        /// then come either from the calculation stations, when
        /// isAxisCalcStationCalculationActivated is set, or from a walk from vonStation to
        /// bisStation in steps of intervall. The offset is the fixed distance, or it is read from
        /// currentTrackwidth at each station and negated for the "rechts" side. Each point can get
        /// a secondary point from calculateSecondaryPoint.
        /// </summary>
        public void calculateStakePoints(AxisObject axisObject, double distance, AxisTrackWidth currentTrackwidth, double intervall, double vonStation, double bisStation, bool isAxisStationCalculationChecked ,
            bool isAxisCalcStationCalculationActivated, bool calculateSecondaryPoints, double secondaryPointDistance, double secondaryPointDeltaZ, int pointNumber = 1, string pointCode = "-", int secondaryPointNumber = 1, string secondaryPointCode = "-")
        {
            StakePoint tempStakePoint = null;
            
            GeoLine line = new GeoLine();
            GeoPoint p = new GeoPoint();
            GeoPoint tempPt = new GeoPoint();
            GeoPoint actStakePoint = new GeoPoint();
            double dist;
            double actHeight = 0.0;
            double actStation = 0.0;
            ArrayList aktpkt;

            ArrayList aktpkt2;
            ArrayList allpts = new ArrayList();
            ArrayList tempList = new ArrayList();
            DataTable dataTable = new DataTable();

            // Declare DataColumn and DataRow variables.
            DataColumn column;

            // Create new DataColumn, set DataType, ColumnName, and add to DataTable.
            column = dataTable.Columns.Add("axis_station", typeof(System.Double));

            column = dataTable.Columns.Add("cut_x", typeof(System.Double));
            column = dataTable.Columns.Add("cut_y", typeof(System.Double));
            column = dataTable.Columns.Add("cut_station", typeof(System.String));
            
            // Earlier stake points are dropped first. Points computed before an exception in the
            // try block remain in the list.
            axisObject.axisStakePoints.Clear();

            line = new GeoLine();
            p = new GeoPoint();
            try
            {
                int actPoint = 1;
               int pointnum = 1;
               // pointNumber 1, the default, means "continue after the highest number in the
               // project"; any other value is used as the starting number.
               if (pointNumber == 1)
                {
                    actPoint = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                }
                else
                {
                    actPoint = pointNumber;
                }

                double actZMM;
                AxisTrackWidthItem.ItemType tempItemType = AxisTrackWidthItem.ItemType.isValue;
                if (isAxisStationCalculationChecked)
                {
                    foreach (AxisStation station in axisObject.AxisStations)
                    {
                        // The counter is raised before each stored station, so with a start value
                        // of 101 the first point is named "102".
                        actPoint = actPoint + 1;
                        // Without a track width, every station uses the fixed distance.
                        if (currentTrackwidth == null)
                        {
                            dist = distance;
                        }
                        else
                        {
        
                            // The track width supplies the offset for this station.
                            // currentMainAxis must be set; otherwise a NullReferenceException ends
                            // the whole calculation through the catch below.
                            bool step1 = currentTrackwidth.getDistanceAndHeightAtStation(currentMainAxis.ID, station.StationValue, out dist, out actZMM, ref tempItemType, this.currentMainAxis);
                            // Widths on the "rechts" side are negated, so they take the negative
                            // branch and are laid out on the start side of the cross line.
                            if (currentTrackwidth.TrackWidthSide == "rechts")
                            {
                                dist = -dist;
                            }
                        }
                        // A distance of exactly -9999 skips the station.
                        if (dist != -9999)
                        {
                            if (dist < 0.0)
                            {
                                // The cross line reaches -dist toward its start side and 0 toward
                                // its end, so its start point SP is the stake point. For example,
                                // dist -3.5 gives a point 3.5 from the axis on that side.
                                if (axisObject.InternalAxis.CreateLineAtStation(station.StationValue, -dist, 0.0, ref line, ref p))
                                {
                                    // StakePoint records the station, the name from the counter,
                                    // the code, the coordinates, the signed offset, and false for
                                    // a primary point; calculateSecondaryPoint passes true
                                    // instead.
                                    tempStakePoint = new StakePoint(station.StationValue, actPoint.ToString(), pointCode, line.SP.X, line.SP.Y, line.SP.Z, dist, false);
                                    axisObject.axisStakePoints.Add(tempStakePoint);

                                    if (calculateSecondaryPoints)
                                    {
                                        actHeight = tempStakePoint.Z;
                                        // With secondaryPointNumber 1, the number is fetched from
                                        // the project again for each secondary point; any other
                                        // value is used unchanged for every secondary point.
                                        if (secondaryPointNumber == 1)
                                        {
                                            pointnum = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                                        }
                                        else
                                        {
                                            pointnum = secondaryPointNumber;
                                        }
                                        //Punkt ergänzen
                                        StakePoint secondaryStakePoint = calculateSecondaryPoint(axisObject, tempStakePoint,
                                            currentTrackwidth, station.StationValue, pointnum, secondaryPointCode, dist, secondaryPointDistance, secondaryPointDeltaZ, actHeight, false);

                                        // No secondary point is added when calculateSecondaryPoint
                                        // finds no matching rule and returns null.
                                        if (secondaryStakePoint != null)
                                        {
                                            axisObject.axisStakePoints.Add(secondaryStakePoint);

                                        }
                                    }
                                }
                            }
                            else if (dist >= 0.0)
                            {
                                // For non-negative offsets, the line reaches dist toward its end
                                // side and the end point EP is the stake point; an offset of 0
                                // puts the point on the axis.
                                if (axisObject.InternalAxis.CreateLineAtStation(station.StationValue, 0, dist, ref line, ref p))
                                {
                                    tempStakePoint = new StakePoint(station.StationValue, actPoint.ToString(), pointCode, line.EP.X, line.EP.Y, line.EP.Z, dist, false);
                                    axisObject.axisStakePoints.Add(tempStakePoint);

                                    if (calculateSecondaryPoints)
                                    {
                                        actHeight = tempStakePoint.Z;
                                        if (secondaryPointNumber == 1)
                                        {
                                            pointnum = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                                        }
                                        else
                                        {
                                            pointnum = secondaryPointNumber;
                                        }
                                            //Punkt ergänzen
                                            StakePoint secondaryStakePoint = calculateSecondaryPoint(axisObject, tempStakePoint,
                                            currentTrackwidth, station.StationValue, pointnum, secondaryPointCode, dist, secondaryPointDistance, secondaryPointDeltaZ, actHeight, true);

                                        if (secondaryStakePoint != null)
                                        {
                                            axisObject.axisStakePoints.Add(secondaryStakePoint);

                                        }
                                    }
                                }
                           
                            }
                        }
                    }
                }
                // The range walk starts at vonStation.
                actStation = vonStation;

                // With an explicit starting number, the count continues after the stored-station
                // points; otherwise it is read from the project again.
                if (pointNumber != 1)
                {
                    actPoint = actPoint + 1;
                }
                else
                {
                    actPoint = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                }
                // The calculation stations replace the range walk; one call never uses both.
                if (isAxisCalcStationCalculationActivated)
                {
                    foreach (AxisCalculationStation calStation in axisObject.CalcStations)
                    {
                        actStation = calStation.StationValue;
                        if (currentTrackwidth == null)
                        {
                            dist = distance;
                        }
                        else
                        {
                            bool step1 = currentTrackwidth.getDistanceAndHeightAtStation(currentMainAxis.ID, actStation, out dist, out actZMM, ref tempItemType, this.currentMainAxis);
          
                        }
                        if (currentTrackwidth != null)
                        {
                            if (currentTrackwidth.TrackWidthSide == "rechts")
                            {
                                dist = -dist;
                            }
                        }

                        // The same side rule applies as in the stored-station loop: negative
                        // offsets use SP, non-negative ones use EP.
                        if (dist < 0.0)
                        {
                            if (axisObject.InternalAxis.CreateLineAtStation(actStation, -dist, 0.0, ref line, ref p))
                            {
                                tempStakePoint = new StakePoint(actStation, actPoint.ToString(), pointCode, line.SP.X, line.SP.Y, line.SP.Z, dist, false);
                                axisObject.axisStakePoints.Add(tempStakePoint);
                                if (calculateSecondaryPoints)
                                {
                                    actHeight = tempStakePoint.Z;
                                    if (secondaryPointNumber == 1)
                                    {
                                        pointnum = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                                    }
                                    else
                                    {
                                        pointnum = secondaryPointNumber;
                                    }
                                    //Punkt ergänzen
                                    StakePoint secondaryStakePoint = calculateSecondaryPoint(axisObject, tempStakePoint,
                                            currentTrackwidth, actStation, pointnum, secondaryPointCode, dist, secondaryPointDistance, secondaryPointDeltaZ, actHeight, false);

                                    if (secondaryStakePoint != null)
                                    {
                                        axisObject.axisStakePoints.Add(secondaryStakePoint);

                                    }


                                }

                            }
                        }
                        else if (dist >= 0.0)
                        {

                            if (axisObject.InternalAxis.CreateLineAtStation(actStation, 0, dist, ref line, ref p))
                            {
                                tempStakePoint = new StakePoint(actStation, actPoint.ToString(), pointCode, line.EP.X, line.EP.Y, line.EP.Z, dist, false);
                                axisObject.axisStakePoints.Add(tempStakePoint);
                                if (calculateSecondaryPoints)
                                {
                                    actHeight = tempStakePoint.Z;
                                    if (secondaryPointNumber == 1)
                                    {
                                        pointnum = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                                    }
                                    else
                                    {
                                        pointnum = secondaryPointNumber;
                                    }
                                    //Punkt ergänzen

                                    StakePoint secondaryStakePoint = calculateSecondaryPoint(axisObject, tempStakePoint,
                                            currentTrackwidth, actStation, pointnum, secondaryPointCode, dist, secondaryPointDistance, secondaryPointDeltaZ, actHeight, true);

                                    if (secondaryStakePoint != null)
                                    {
                                        axisObject.axisStakePoints.Add(secondaryStakePoint);

                                    }
                                }
                            }
                        }
                        // The number advances once per calculation station, even when no point was
                        // made, so the names can skip values.
                        actPoint = actPoint + 1;
                    }
                }
                else
                {
                    // Walks the range in steps, and intervall must be positive for the walk to
                    // reach bisStation. For example, vonStation 0, bisStation 25 and intervall 10
                    // handle stations 0, 10, 20 and 25. A vonStation above bisStation produces no
                    // points, because the while condition fails at once.
                    while (actStation <= bisStation)
                        {

                            if (actStation >= vonStation && actStation <= bisStation)
                            {
                                if (currentTrackwidth == null)
                                {
                                    dist = distance;
                                }
                                else
                                {
                                bool step1 = currentTrackwidth.getDistanceAndHeightAtStation(currentMainAxis.ID, actStation, out dist, out actZMM, ref tempItemType, this.currentMainAxis);
                            }
                            // A station without track-width data ends the whole walk, not just
                            // that station.
                            if (dist == -9999)
                                {
                                    actStation = actStation + intervall;
                                    break;
                                }
                                if (currentTrackwidth != null)
                                {
                                    if (currentTrackwidth.TrackWidthSide == "rechts")
                                    {
                                        dist = -dist;
                                    }
                                }
                                if (dist < 0.0)
                                {


                                    if (axisObject.InternalAxis.CreateLineAtStation(actStation, -dist, 0.0, ref line, ref p))
                                    {
                                        tempStakePoint = new StakePoint(actStation, actPoint.ToString(), pointCode, line.SP.X, line.SP.Y, line.SP.Z, dist, false);
                                        axisObject.axisStakePoints.Add(tempStakePoint);
                                        if (calculateSecondaryPoints)
                                        {
                                            actHeight = tempStakePoint.Z;
                                            if (secondaryPointNumber == 1)
                                            {
                                                pointnum = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                                            }
                                            else
                                            {
                                                pointnum = secondaryPointNumber;
                                            }
                                            //Punkt ergänzen
                                            StakePoint secondaryStakePoint = calculateSecondaryPoint(axisObject, tempStakePoint,
                                            currentTrackwidth, actStation, pointnum, secondaryPointCode, dist, secondaryPointDistance, secondaryPointDeltaZ, actHeight, false);

                                            if (secondaryStakePoint != null)
                                            {
                                                axisObject.axisStakePoints.Add(secondaryStakePoint);

                                            }

                                        }
                                    }
                                }
                                else if (dist >= 0.0)
                                {


                                    if (axisObject.InternalAxis.CreateLineAtStation(actStation, 0.0, dist, ref line, ref p))
                                    {
                                        tempStakePoint = new StakePoint(actStation, actPoint.ToString(), pointCode, line.EP.X, line.EP.Y, line.EP.Z, dist, false);
                                        axisObject.axisStakePoints.Add(tempStakePoint);
                                        if (calculateSecondaryPoints)
                                        {
                                            actHeight = tempStakePoint.Z;
                                            if (secondaryPointNumber == 1)
                                            {
                                                pointnum = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1;
                                            }
                                            else
                                            {
                                                pointnum = secondaryPointNumber;
                                            }
                                            //Punkt ergänzen
                                            StakePoint secondaryStakePoint = calculateSecondaryPoint(axisObject, tempStakePoint,
                                            currentTrackwidth, actStation, pointnum, secondaryPointCode, dist, secondaryPointDistance, secondaryPointDeltaZ, actHeight, true);

                                            if (secondaryStakePoint != null)
                                            {
                                                axisObject.axisStakePoints.Add(secondaryStakePoint);

                                            }
                                        }
                                    }
                                }
                            // The end station is handled once: after bisStation is processed, the
                            // loop stops.
                            if (actStation == bisStation)
                            {
                                break;
                            }
                            // A step past bisStation is clamped to it, so the last point lies
                            // exactly at the end of the range; 20 + 10 becomes 25 in the example
                            // above.
                            actStation = actStation + intervall;

                            if (actStation > bisStation)
                            {
                                actStation = bisStation;
                            }
                            }
                        // The number advances once per visited station.
                        actPoint = actPoint + 1;
                        }
                }
            }
             catch (Exception)
           {

            }

           
        }
        /// <summary>
        /// Computes one secondary point beyond a stake point. usedDistance is the stake offset
        /// widened by secondaryPointDistance and is stored as the new point's offset; the height is
        /// oldHeight plus secondaryPointDeltaZ. Without a track width, the point is laid out from
        /// the main axis. With a track width, every item is checked in turn. An axis or 3D-line
        /// item that covers the station offsets from that line. A gap before the next item, or a
        /// value item, goes through calculateSecondaryPointBetweenTrackWidthItems. A lone value
        /// item is handled at its start station. Later matches overwrite earlier ones, and null
        /// means no rule matched.
        /// </summary>
        private StakePoint calculateSecondaryPoint(AxisObject axisObject, CommonDataNamedPoint basePoint,
            AxisTrackWidth currentTrackwidth, double actStationValue, int actualPointNumber, string actualPointCode, double distValue, double secondaryPointDistance, double secondaryPointDeltaZ, double oldHeight, bool isPositive)
        {
            AxisTrackWidthItem currentTrackWidthItem = null;
            AxisTrackWidthItem nextTrackWidthItem = null;
            StakePoint newStakePoint = null;
            GeoLine line = new GeoLine();
            GeoPoint p = new GeoPoint();
            AxisObject secondaryAxisObject = null;
            CommonDataNamedLine tempLine = null;
            double usedDistance = 0;
            if (isPositive)
            {
                // For example, dist 3.5 with secondaryPointDistance 0.5 gives 4.0 on the positive
                // side, and dist -3.5 gives -4.0 on the negative side.
                usedDistance = distValue + secondaryPointDistance;
            }
            else
            {
                usedDistance = distValue - secondaryPointDistance;
            }
            if (currentTrackwidth != null)
            {
                if (currentTrackwidth.TrackWidthItemList.Count > 0)
                {
                    for (int  i = 0; i < currentTrackwidth.TrackWidthItemList.Count; i++)
                    {
                        secondaryAxisObject = null;
                        tempLine = null;
                        currentTrackWidthItem = currentTrackwidth.TrackWidthItemList[i];
                        nextTrackWidthItem = null;
                        // nextTrackWidthItem stays null for the last item, which selects the
                        // branches that need no successor.
                        if ( (i + 1) < currentTrackwidth.TrackWidthItemList.Count)
                        {
                            nextTrackWidthItem = currentTrackwidth.TrackWidthItemList[i + 1];
                        }


                        if (currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis || currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                        {
                            bool lastonEnd = false;
                            // An item covers StartStation up to but not including EndStation; only
                            // the last item also covers its EndStation. For example, with items
                            // 0–50 and 50–100, station 50 belongs to the second item, and station
                            // 100 also belongs to the second because it is the last.
                            if (actStationValue < currentTrackWidthItem.EndStation || (currentTrackWidthItem == currentTrackwidth.TrackWidthItemList.Last() && actStationValue == currentTrackWidthItem.EndStation))
                            {
                                lastonEnd = true;
                            }
                                if (actStationValue >= currentTrackWidthItem.StartStation && lastonEnd)
                                {
                                if (currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                                {
                                    // Axis items name the side axis by its aid name in Value.
                                    secondaryAxisObject = Data._Instance.getAxisObjectByAidNameString(currentTrackWidthItem.Value);
                                }
                                else if (currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                                {
                                    // 3D-line items name the line in Value and its group in
                                    // ParentValue; the line is turned into a temporary axis so
                                    // that stations can be looked up on it.
                                    tempLine = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(currentTrackWidthItem.Value, currentTrackWidthItem.ParentValue);
                                    if (tempLine != null)
                                    {
                                        secondaryAxisObject = createAxisBy3DLine("hallo", "96459", tempLine);
                                    }
                                }
                                if (secondaryAxisObject != null)
                                {
                                    // The side line is converted to a polyline and extended by 10
                                    // at both ends, so stations near its ends still get a definite
                                    // side.
                                    GeoObjectPolyline secondaryPolyline = secondaryAxisObject.InternalAxis.CreatePolylineWithArcs();
                                    secondaryPolyline.ChangeLength(10, 10);
                                   
                                    // Only p, the station point on the main axis, is used from
                                    // this line.
                                    if (axisObject.InternalAxis.CreateLineAtStation(actStationValue, 1.0, 1.0, ref line, ref p))
                                    {
                                        // Tells on which side of the side line the main axis lies,
                                        // which picks the direction of the offset below.
                                        GeoTool.SideDef sideDef = secondaryPolyline.GetPointSide(p);
                                        double stationProjectedOnAxis = actStationValue;
                                        // Projects the stake point, not the main-axis station
                                        // point, onto the side line to find where the offset is
                                        // measured from; the preset value is overwritten by the
                                        // out parameter.
                                        secondaryAxisObject.InternalAxis.GetStationByPoint(new GeoPoint(basePoint.X, basePoint.Y), out stationProjectedOnAxis, false);

                                        if (sideDef == GeoTool.SideDef.SideRight)
                                        {
                                       
                                            // When the main axis is on the right, the point lies
                                            // secondaryPointDistance toward the start side of the
                                            // side line's cross line and is taken from SP.
                                            if (secondaryAxisObject.InternalAxis.CreateLineAtStation(stationProjectedOnAxis, secondaryPointDistance, 0.0, ref line, ref p))
                                            {
                                                newStakePoint = new StakePoint(actStationValue, actualPointNumber.ToString(), actualPointCode, line.SP.X, line.SP.Y, oldHeight + secondaryPointDeltaZ, usedDistance, true);
                                            }
                                        }
                                        else if (sideDef == GeoTool.SideDef.SideLeft)
                                        {
                                        
                                            // When the main axis is on the left, the distance goes
                                            // to the end side and EP is taken. A side of neither
                                            // value leaves newStakePoint unchanged.
                                            if (secondaryAxisObject.InternalAxis.CreateLineAtStation(stationProjectedOnAxis, 0.0, secondaryPointDistance, ref line, ref p))
                                            {
                                                newStakePoint = new StakePoint(actStationValue, actualPointNumber.ToString(), actualPointCode, line.EP.X, line.EP.Y, oldHeight + secondaryPointDeltaZ, usedDistance, true);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nextTrackWidthItem != null && currentTrackWidthItem.EndStation <= actStationValue && nextTrackWidthItem.StartStation > actStationValue)
                            {
                                // Reached when the station lies in the gap between this item's end
                                // and the next item's start. The widths at both borders are
                                // measured, and the point is placed using the line that joins
                                // them.
                                double firstDistance = 0.0;
                                double secondDistance = 0.0;
                               // Measures at the end of the current item (min false) and at the
                               // start of the next one (min true); the second call runs only if
                               // the first succeeded.
                               bool check1 = calculateMinMaxDistanceAtStation(axisObject, currentTrackWidthItem, false, out firstDistance);
                                bool check2 = check1 && calculateMinMaxDistanceAtStation(axisObject, nextTrackWidthItem, true, out secondDistance);
                                if (check1 && check2)
                                {
                                    newStakePoint = calculateSecondaryPointBetweenTrackWidthItems(axisObject, basePoint,
           currentTrackwidth, i, firstDistance, secondDistance, actStationValue, actualPointNumber, actualPointCode, usedDistance, secondaryPointDistance, secondaryPointDeltaZ, oldHeight);
                                }
                            }
                        }
                        else if (nextTrackWidthItem != null)
                        {
                            // A value item covers from its start up to the next item's start. The
                            // next item's start is included only when that item is the last one
                            // and is itself a value item.
                            bool lastonEnd = false;
                            if (nextTrackWidthItem.StartStation > actStationValue || (nextTrackWidthItem == currentTrackwidth.TrackWidthItemList.Last() && nextTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isValue && nextTrackWidthItem.StartStation == actStationValue ))
                            {
                                lastonEnd = true;
                            }
                            if (currentTrackWidthItem.StartStation <= actStationValue && lastonEnd)
                            {
                                // Value holds the width as text and is parsed with the current
                                // culture; a non-numeric text throws.
                                double firstDistance = double.Parse(currentTrackWidthItem.Value);
                                double secondDistance = 0.0;
                                bool check2 = calculateMinMaxDistanceAtStation(axisObject, nextTrackWidthItem, true, out secondDistance);
                                
                                if (check2)
                                    {
                                        newStakePoint = calculateSecondaryPointBetweenTrackWidthItems(axisObject, basePoint,
           currentTrackwidth, i, firstDistance, secondDistance, actStationValue, actualPointNumber, actualPointCode, usedDistance, secondaryPointDistance, secondaryPointDeltaZ, oldHeight);
                                    }
                                }
                        }
                        else
                        {
                            // This handles the last item when it has no successor and is a value
                            // item. Only a list of exactly one item is handled, and only at its
                            // exact start station.
                            if (currentTrackwidth.TrackWidthItemList.Count == 1)
                            {
                                if (currentTrackwidth.TrackWidthItemList[0].StartStation == actStationValue)
                                {
                                    if (usedDistance < 0)
                                    {
                                        if (axisObject.InternalAxis.CreateLineAtStation(actStationValue, usedDistance, 0.0, ref line, ref p))
                                        {
                                            newStakePoint = new StakePoint(actStationValue, actualPointNumber.ToString(), actualPointCode, line.SP.X, line.SP.Y, oldHeight + secondaryPointDeltaZ, usedDistance, true);
                                        }
                                    } else
                                    {
                                        if (axisObject.InternalAxis.CreateLineAtStation(actStationValue, 0.0, usedDistance, ref line, ref p))
                                        {
                                            newStakePoint = new StakePoint(actStationValue, actualPointNumber.ToString(), actualPointCode, line.SP.X, line.SP.Y, oldHeight + secondaryPointDeltaZ, usedDistance, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a track width, the point is laid out from the main axis at usedDistance.
                if (usedDistance < 0)
                {
                    if (axisObject.InternalAxis.CreateLineAtStation(actStationValue, usedDistance, 0.0, ref line, ref p))
                    {
                        newStakePoint = new StakePoint(actStationValue, actualPointNumber.ToString(), actualPointCode, line.SP.X, line.SP.Y, oldHeight + secondaryPointDeltaZ, usedDistance, true);
                    }
                }
                else
                {
                    if (axisObject.InternalAxis.CreateLineAtStation(actStationValue, 0.0, usedDistance, ref line, ref p))
                    {
                        newStakePoint = new StakePoint(actStationValue, actualPointNumber.ToString(), actualPointCode, line.SP.X, line.SP.Y, oldHeight + secondaryPointDeltaZ, usedDistance, true);
                    }
                }
            }
            return newStakePoint;
        }
        /// <summary>
        /// Gives a track-width item's distance from axisObject at the item's start (min true) or
        /// end (min false). For axis and 3D-line items, it is the distance from the station point
        /// to the first cut of a 100-long cross line with that line; for a value item, Value is
        /// parsed. Returns false only when an axis item refers to axisObject itself. A missing cut
        /// still returns true, with distance 0.
        /// </summary>
        private bool calculateMinMaxDistanceAtStation(AxisObject axisObject, AxisTrackWidthItem currentTrackWidthItem, bool min, out double distance)
        {
            distance = 0.0;
            double stationValue = currentTrackWidthItem.StartStation;
            if (!min)
            {
                stationValue = currentTrackWidthItem.EndStation;
            }
            if (currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
            {
                GeoPoint shiftPoint = new GeoPoint();

                AxisObject intersectionAxis = Data._Instance.getAxisObjectByAidNameString(currentTrackWidthItem.Value);
                // An item that names the main axis cannot give a cut with itself, so the caller
                // skips the gap calculation.
                if (intersectionAxis == axisObject) { 
                    return false;
                }
                // The cross line reaches 100 to each side, so a farther side line gives no cut and
                // leaves distance at 0.
                SideAxisCutObject sideAxisObject = calculateSideAxisCutPoints(axisObject, intersectionAxis, stationValue, 100, ref shiftPoint);
                if (sideAxisObject != null)
                {
                    distance = sideAxisObject.AxisDistance;
                }
            }
            else if (currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
            {
                GeoPoint shiftPoint = new GeoPoint();
                CommonDataNamedLine line = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(currentTrackWidthItem.Value, currentTrackWidthItem.ParentValue);
                  
                SideAxisCutObject sideAxisObject = calculateSideLineCutPoints(axisObject, line, stationValue, 100, ref shiftPoint);
                if (sideAxisObject != null)
                {
                    distance = sideAxisObject.AxisDistance;
                }
            }
            else
            {
                // Value items carry their width as text, parsed with the current culture.
                distance = double.Parse(currentTrackWidthItem.Value);
            }
            return true;
        }
        /// <summary>
        /// Places a secondary point when the station lies between two track-width items. p1 is the
        /// offset point at startDist on the border of the current item: its end for axis or 3D-line
        /// items, its start for value items. p2 is the offset point at endDist at the next item's
        /// start. The direction from p1 to p2 is turned a quarter turn, with the sign chosen by the
        /// side on which the main-axis station point lies, and the point is set
        /// secondaryPointDistance from basePoint along that direction. Returns null when no next
        /// item exists or the station point cannot be built.
        /// </summary>
        private StakePoint calculateSecondaryPointBetweenTrackWidthItems(AxisObject axisObject, CommonDataNamedPoint basePoint,
            AxisTrackWidth currentTrackwidth, int currentTrackWidthItemIndex, double startDist, double endDist, double actStationValue, int actualPointNumber, string actualPointCode, double usedDistance, double secondaryPointDistance, double secondaryPointDeltaZ, double oldHeight)
        {
            StakePoint newStakePoint = null;
            AxisTrackWidthItem currentTrackWidthItem = null;
            AxisTrackWidthItem nextTrackWidthItem = null;
            GeoLine line = new GeoLine();
            GeoPoint p = new GeoPoint();
            GeoPoint p1 = new GeoPoint();
            GeoPoint p2 = new GeoPoint();
            double actStation = 0.0;
            // The index comes from the caller's loop over TrackWidthItemList, so it is always in
            // range here.
            currentTrackWidthItem = currentTrackwidth.TrackWidthItemList[currentTrackWidthItemIndex];
            if ((currentTrackWidthItemIndex + 1) < currentTrackwidth.TrackWidthItemList.Count)
            {
                nextTrackWidthItem = currentTrackwidth.TrackWidthItemList[currentTrackWidthItemIndex + 1];
            }
            if (nextTrackWidthItem != null)
            {
                // Right-side widths are negated as in calculateStakePoints, so the same SP/EP rule
                // applies below.
                if (currentTrackwidth.TrackWidthSide == "rechts")
                {
                    startDist = -startDist;
                    endDist = -endDist;
                }

                if (currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis || currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                {
                    actStation = currentTrackWidthItem.EndStation;
                }
                else
                {
                    actStation = currentTrackWidthItem.StartStation;
                }
                    // A negative distance puts the point on the start side, taken from SP. A
                    // distance of exactly 0 matches neither test and leaves p1 as the
                    // default-constructed point.
                    if (startDist < 0.0)
                {
                    if (axisObject.InternalAxis.CreateLineAtStation(actStation, -startDist, 0.0, ref line, ref p))
                    {
                        p1 = line.SP.createCopy();
                    }
                }
                if (startDist > 0.0)
                {
                    if (axisObject.InternalAxis.CreateLineAtStation(actStation, 0.0, startDist, ref line, ref p))
                    {
                        p1 = line.EP.createCopy();
                    }

                }
                if (endDist < 0.0)
                {
                    if (axisObject.InternalAxis.CreateLineAtStation(nextTrackWidthItem.StartStation, -endDist, 0.0, ref line, ref p))
                    {
                        p2 = line.SP.createCopy();
                    }
                }
                if (endDist > 0.0)
                {
                    if (axisObject.InternalAxis.CreateLineAtStation(nextTrackWidthItem.StartStation, 0.0, endDist, ref line, ref p))
                    {
                        p2 = line.EP.createCopy();
                    }
                }
                // The line joining the two border points; its direction is measured before the
                // line is lengthened.
                GeoLine innerLine = new GeoLine(p1.X, p1.Y, p2.X, p2.Y);
                double firstDirAngle = innerLine.GetDirectionAngle();
                // Lengthened by 10 at both ends so that station points beyond p1 or p2 still get a
                // side.
                innerLine.ChangeLength(10, 10);
                if (axisObject.InternalAxis.CreateLineAtStation(actStationValue, 1.0, 1.0, ref line, ref p))
                {
                    GeoTool.SideDef sideDef = innerLine.GetPointSide(p);
                    // The side of the main-axis station point decides the sign of the quarter
                    // turn. For example, a direction of 0.3 rad with the point on the right gives
                    // 0.3 + 1.5708 = 1.8708 rad.
                    if (sideDef == GeoTool.SideDef.SideRight)
                    {
                        firstDirAngle = firstDirAngle + (0.5 * Math.PI);
                    }
                    else if (sideDef == GeoTool.SideDef.SideLeft)
                    {
                        firstDirAngle = firstDirAngle - (0.5 * Math.PI);
                    }

                    // CalculatePointVector sets p to basePoint moved secondaryPointDistance along
                    // the angle; p is reused here as the output point.
                    if (GeoTool.Get().CalculatePointVector(basePoint, secondaryPointDistance, firstDirAngle, ref p))
                        {
                            newStakePoint = new StakePoint(actStationValue, actualPointNumber.ToString(), actualPointCode, p.X, p.Y, oldHeight + secondaryPointDeltaZ, usedDistance, true);
                        }
                 }
            }
            return newStakePoint;
        }
        /// <summary>
        /// Creates a new axis offset by distance from initialAxis, or returns null when the offset
        /// does not fit a curve. The offset curve list from CreateParallelAll is turned into
        /// stations: one at the start of every element, with chainage counted from the first
        /// station of initialAxis, plus one at the end of the last element. Then the geometry and
        /// station labels are built. The new axis is not added to Data's axis list.
        /// </summary>
        public AxisObject calculateAxisParallel(AxisObject initialAxis, string parallelAxisID, string parallelAxisName, double distance)
        {

            GeoLine arguLine;
            GeoArc arguArc;

            double axisParallelLength = 0.0;

            AxisStation tempAxisStation = null; 

            GeoConnectedCurve conCurve = null;
            AxisObject newAxis = new AxisObject(parallelAxisID, parallelAxisName, parallelAxisID + " " + parallelAxisName);
            // The axis ID must be an integer string; otherwise int.Parse throws FormatException.
            newAxis.IntAxisID = int.Parse(newAxis.AxisID);
            foreach (AxisStation station in initialAxis.AxisStations)
            {
                // A negative offset may not exceed a positive radius, and a positive offset may
                // not exceed the size of a negative radius; offsets toward the other side of a
                // curve are not limited. For example, radius 50 with distance -60 returns null,
                // while distance -40 passes.
                if (distance < 0)
                {
                    if (station.RadiusValue > 0 && Math.Abs(distance) > station.RadiusValue)
                    {
                        return null;
                    }
                }
                if (distance > 0 && station.RadiusValue < 0)
                {
                    if (distance > Math.Abs(station.RadiusValue))
                    {
                        return null;
                    }
                }
            }
             
            // Offset copy of the whole connected curve; the order and number of its elements drive
            // the stations below.
            conCurve = initialAxis.InternalAxis.AXIS.CreateParallelAll(distance);
            for (int i = 0; i < conCurve.CurveList.Count; i++)
            {
                tempAxisStation = new AxisStation();
                // The chainage is read before this element's length is added, so each station
                // marks its element's start. For example, a first station of 100 followed by a
                // line of 30 and an arc of 20 gives stations 100, 130 and a closing 150.
                tempAxisStation.StationValue = initialAxis.AxisStations[0].StationValue + axisParallelLength;
                if (conCurve.CurveList[i] is GeoLine)
                {
                    arguLine = (GeoLine)conCurve.CurveList[i];
                    axisParallelLength = axisParallelLength + arguLine.GetLength();
                    // Line elements store radius 0 and their direction angle in ArcValue; arcs
                    // store their radius and ANGLE.
                    tempAxisStation.RadiusValue = 0.0;
                    tempAxisStation.RechtsValue = arguLine.SP.X;
                    tempAxisStation.HochValue = arguLine.SP.Y;
                    tempAxisStation.ArcValue = arguLine.GetDirectionAngle();
                }
                else
                {
                    arguArc = (GeoArc)conCurve.CurveList[i];
                    axisParallelLength = axisParallelLength + arguArc.GetLength();
                    tempAxisStation.RadiusValue = arguArc.RADIUS;
                    tempAxisStation.RechtsValue = arguArc.SP.X;
                    tempAxisStation.HochValue = arguArc.SP.Y;
                    tempAxisStation.ArcValue = arguArc.ANGLE;

                }
                tempAxisStation.ParameterValue = 0.0;
                newAxis.AddStation(tempAxisStation);

                // Only the last element also adds its end point, which closes the station list.
                if (i == conCurve.CurveList.Count - 1)
                {
                    tempAxisStation = new AxisStation();
                    if (conCurve.CurveList[i] is GeoLine)
                    {
                        arguLine = (GeoLine)conCurve.CurveList[i];
                        tempAxisStation.StationValue = initialAxis.AxisStations[0].StationValue + axisParallelLength;
                        tempAxisStation.RadiusValue = 0.0;
                        tempAxisStation.RechtsValue = arguLine.EP.X;
                        tempAxisStation.HochValue = arguLine.EP.Y;
                        tempAxisStation.ArcValue = arguLine.GetDirectionAngle();
                    }
                    else
                    {
                        arguArc = (GeoArc)conCurve.CurveList[i];
                        tempAxisStation.StationValue = initialAxis.AxisStations[0].StationValue + axisParallelLength;
                        tempAxisStation.RadiusValue = arguArc.RADIUS;
                        tempAxisStation.RechtsValue = arguArc.EP.X;
                        tempAxisStation.HochValue = arguArc.EP.Y;
                        tempAxisStation.ArcValue = arguArc.ANGLE;
                    }
                    tempAxisStation.ParameterValue = 0.0;
                    newAxis.AddStation(tempAxisStation);
                }
            }
            // Builds the internal geometry from the new stations.
            DataTable dt = newAxis.initializeGeometry();
            newAxis.calculateStationLabeling();
            return newAxis;
        }

        /// <summary>
        /// Rebuilds tempAxis's station list from its current connected curve, using the same
        /// element-start and closing-end rule as calculateAxisParallel, then rebuilds the geometry
        /// from those stations.
        /// </summary>
        public void calculateAxisFromConnectedCurveData(AxisObject tempAxis)
        {
            GeoLine arguLine;
            GeoArc arguArc;

            double parallelRestLength = 0.0;

            AxisStation parallelRestStation;
            // The curve reference is taken before the stations are cleared, and every following
            // step reads from it.
            GeoConnectedCurve Con_Curve = tempAxis.InternalAxis.AXIS;

            tempAxis.ClearStations();

            for (int i = 0; i < Con_Curve.CurveList.Count; i++)
            {
                parallelRestStation = new AxisStation();
                parallelRestStation.StationValue = tempAxis.AxisStations[0].StationValue + parallelRestLength;
                if (Con_Curve.CurveList[i] is GeoLine)
                {
                    arguLine = (GeoLine)Con_Curve.CurveList[i];
                    parallelRestLength = parallelRestLength + arguLine.GetLength();
                    parallelRestStation.RadiusValue = 0.0;
                    parallelRestStation.RechtsValue = arguLine.SP.X;
                    parallelRestStation.HochValue = arguLine.SP.Y;
                    parallelRestStation.ArcValue = arguLine.GetDirectionAngle();

                }
                else
                {
                    arguArc = (GeoArc)Con_Curve.CurveList[i];
                    parallelRestLength = parallelRestLength + arguArc.GetLength();
                    parallelRestStation.RadiusValue = arguArc.RADIUS;
                    parallelRestStation.RechtsValue = arguArc.SP.X;
                    parallelRestStation.HochValue = arguArc.SP.Y;
                    parallelRestStation.ArcValue = arguArc.ANGLE;

                }
                parallelRestStation.ParameterValue = 0.0;

                tempAxis.AddStation(parallelRestStation);

                if (i == Con_Curve.CurveList.Count - 1)
                {
                    parallelRestStation = new AxisStation();
                    if (Con_Curve.CurveList[i] is GeoLine)
                    {
                        arguLine = (GeoLine)Con_Curve.CurveList[i];
                        parallelRestStation.StationValue = tempAxis.AxisStations[0].StationValue + parallelRestLength;
                        parallelRestStation.RadiusValue = 0.0;
                        parallelRestStation.RechtsValue = arguLine.EP.X;
                        parallelRestStation.HochValue = arguLine.EP.Y;
                        parallelRestStation.ArcValue = arguLine.GetDirectionAngle();
                    }
                    else
                    {
                        arguArc = (GeoArc)Con_Curve.CurveList[i];
                        parallelRestStation.StationValue = tempAxis.AxisStations[0].StationValue + parallelRestLength;
                        parallelRestStation.RadiusValue = arguArc.RADIUS;
                        parallelRestStation.RechtsValue = arguArc.EP.X;
                        parallelRestStation.HochValue = arguArc.EP.Y;
                        parallelRestStation.ArcValue = arguArc.ANGLE;
                    }
                    parallelRestStation.ParameterValue = 0.0;
                    tempAxis.AddStation(parallelRestStation);

                }
            }
            tempAxis.initializeGeometry();
        }


        /// <summary>
        /// Loads an XML file into eqpDataSet after reading its schema from the configuration
        /// folder. Returns false without reading anything when the schema file is absent;
        /// exceptions from reading the data file propagate.
        /// </summary>
        public bool loadDataToEasyQPDataSet(DataSet eqpDataSet, String filePath)
        {
            if(!File.Exists(WelvaNix.Pfade._Instance._Konfigurationspfad + @"eqp_data_recipient.xsd"))
            {
                return false;
            }
            // The schema is read first, so the tables and column types come from the schema
            // instead of being inferred from the file.
            eqpDataSet.ReadXmlSchema(WelvaNix.Pfade._Instance._Konfigurationspfad + @"eqp_data_recipient.xsd");

            XmlReadMode xmlMode;
            xmlMode = eqpDataSet.ReadXml(filePath);
            return true;
        }

        /// <summary>
        /// Fills horizonList with one entry per distinct HORIZONT_KZ found in the PUNKTE table,
        /// sorted by that column. Each entry is followed by " # " and the KU_NAME of the first
        /// FST_DS row whose HORIZONT_NR matches, or stands alone when no row matches. For example,
        /// KZ 3 with a matching row named "Deck" yields "3 # Deck".
        /// </summary>
        public void getEasyQPDistinctHorizonsAxis(ref List<string> horizonList, DataSet eqpDataSet)
        {
            DataTable dataTable = null;
            var distinctHelper = new DistinctHelper(ref eqpDataSet);
            horizonList.Clear();

            // A "Horizont" table left from an earlier call is removed first; the view below reads
            // the table of that name from eqpDataSet after SelectDistinct has run.
            if (eqpDataSet.Tables.Contains("Horizont"))
            {
                eqpDataSet.Tables.Remove("Horizont");
            }
            DataTable t2 = distinctHelper.SelectDistinct("Horizont",
                                    eqpDataSet.Tables["PUNKTE"],
                                    "HORIZONT_KZ");
            DataView dv4 = new DataView(eqpDataSet.Tables["Horizont"]);

            // The sort follows the column's type: numeric for a numeric column, text otherwise.
            dv4.Sort = "HORIZONT_KZ";
            for (int i = 0; i < dv4.Count; i++)
            {
                // The filter is built by concatenation, so the KZ value is used as written, for
                // example "HORIZONT_NR = 3".
                dataTable = createFilteredSortedDataTable(eqpDataSet, "FST_DS", "HORIZONT_NR = " + dv4[i]["HORIZONT_KZ"].ToString(), "", "", null);
                if (dataTable.Rows.Count > 0)
                {
                    horizonList.Add(dv4[i]["HORIZONT_KZ"].ToString() + " # " + dataTable.Rows[0]["KU_NAME"].ToString());
                }
                else
                {
                    horizonList.Add(dv4[i]["HORIZONT_KZ"].ToString());
                }
            }




        }

         /// <summary>
         /// Same as the overload below with a station offset of 0.
         /// </summary>
         public AxisObject createAxisBy3DLine(string axisName, string axisID, CommonDataNamedLine line)
        {
            return createAxisBy3DLine(axisName, axisID, line, 0);
        }
        /// <summary>
        /// Builds an axis whose stations mirror the station definitions that the line writes into a
        /// new EQPTAxisDef, shifted by stationOffset. Returns null on any exception, including a
        /// non-integer axisID. Unlike CreateAxisBy3DLine, it does not add the axis to Data's axis
        /// list.
        /// </summary>
        public AxisObject createAxisBy3DLine(string axisName, string axisID, CommonDataNamedLine line, double stationOffset)
        {
            AxisObject axis = new AxisObject();
            try
            {
                axis.AxisName = axisName;
                axis.AxisID = axisID;
                axis.IntAxisID = int.Parse(axis.AxisID);
                axis.AidName = axis.AxisID + " " + axis.AxisName;
                axis.InternalAxis = new EQPTAxisDef();

                // The line fills the internal axis definition, and the loop below copies those
                // stations into AxisStations.
                line.AddLineDataToAxis(axis.InternalAxis, stationOffset);
                AxisStation station;
                foreach (EQPTAxisStationDef axisStation in axis.InternalAxis.AxisStations)
                {
                    station = new AxisStation();
                    station.StationValue = axisStation.StationValue;
                    station.RechtsValue = axisStation.RightValue;
                    station.HochValue = axisStation.HeightValue;
                    station.ParameterValue = 0.0;
                    station.ArcValue = axisStation.Angle;
                    station.RadiusValue = axisStation.Radius;

                    axis.AddStation(station);
                }
         }
            catch (Exception ex)
            {
                return null;
            }

            return axis;
        }

        /// <summary>
        /// Returns a new table with the columns (names and types only) and copies of the rows
        /// selected by selectString and ordered by sortString. A non-null selectTable is used
        /// directly. Otherwise the table named selectTableName in ds is used, and an empty table
        /// without columns is returned when ds is null or lacks that table. tableName is applied
        /// only on the ds path.
        /// </summary>
        public DataTable createFilteredSortedDataTable(DataSet ds, string selectTableName, string selectString, string sortString, string tableName, DataTable selectTable)
        {
            DataTable dataTable = new DataTable();
            DataRow filteredSortedRow;
            DataRow[] foundRows;
         

            if (selectTable == null)
            {
                if (ds == null || !ds.Tables.Contains(selectTableName))
                {
                    return dataTable;
                }
                // DataTable.Select with an empty filter returns all rows, and an empty sort keeps
                // the table's order.
                foundRows = ds.Tables[selectTableName].Select(selectString, sortString);

                if (tableName != "")
                {
                    dataTable.TableName = tableName;
                }
            

                for (int k = 0; k < ds.Tables[selectTableName].Columns.Count; k++)
                {
                    DataColumn column = dataTable.Columns.Add(ds.Tables[selectTableName].Columns[k].ColumnName, ds.Tables[selectTableName].Columns[k].DataType);
                }

            } else
            {
                foundRows = selectTable.Select(selectString, sortString);
                for (int k = 0; k < selectTable.Columns.Count; k++)
                {
                    DataColumn column = dataTable.Columns.Add(selectTable.Columns[k].ColumnName, selectTable.Columns[k].DataType);
                }

            }
            foreach (DataRow drw in foundRows)
            {
                filteredSortedRow = dataTable.NewRow();
                for (int k = 0; k < drw.ItemArray.Length; k++)
                {
                    // Values are copied by column position, which matches because the columns were
                    // created in the same order.
                    filteredSortedRow[k] = drw[k];

                }
                dataTable.Rows.Add(filteredSortedRow);
            }

            return dataTable;
        }

        /// <summary>
        /// Runs calculate3DRQData for Data._Instance.selectedAxisObject; a null selection throws
        /// before the calculation starts.
        /// </summary>
        public void calculate3DRQDataWrapper(List<profileStation> stationListRQ, GARVOTOR_Horizon newHorizon, List<ExtendedPoint> pointListRQ, bool triangulateDGM, bool addToLineData, string lineGroupName, bool overwriteLineGroup ,out string outMessage)
        {
            outMessage = "";
            calculate3DRQData(Data._Instance.selectedAxisObject.IntAxisID, stationListRQ, newHorizon, pointListRQ, triangulateDGM, addToLineData, lineGroupName, overwriteLineGroup, out outMessage);
        }

        /// <summary>
        /// Finds, for stationValue, the first side cut on each side of currentSideAxis among the
        /// track-width items of currentMainAxis that cover the station. Axis items are cut with the
        /// named axis and 3D-line items with the named line, using a cross line that reaches
        /// distance to each side. The results go into the two side cut lists. Items cover both
        /// their start and end stations here.
        /// </summary>
        public void calculateTrackWidthCutPoints(double stationValue, AxisObject currentSideAxis, double distance)
        {
            SideAxisCutObject currentSideAxisCutObject = null;
            GeoPoint shiftedPoint = new GeoPoint();
            // Both lists are emptied first, so afterwards they reflect only this call.
            sideAxisCutpointsStationPositive.Clear();
            sideAxisCutpointsStationNegative.Clear();
            foreach (AxisTrackWidth currentTrackWidthObject in currentMainAxis.axisTrackWidths)
            {

                foreach (AxisTrackWidthItem a in currentTrackWidthObject.TrackWidthItemList)
                {
                    if (stationValue >= a.StartStation && stationValue <= a.EndStation)
                    {
                        if (a.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                        {
                            currentSideAxisCutObject = calculateSideAxisCutPoints(currentSideAxis, Data._Instance.getAxisObjectByAidNameString(a.Value), stationValue, distance, ref shiftedPoint);

                        }
                        else if (a.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                        {
                            CommonDataNamedLine line = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(a.Value, a.ParentValue);
                            currentSideAxisCutObject = calculateSideLineCutPoints(currentSideAxis, line, stationValue, distance, ref shiftedPoint);

                        }
                      
                        if (currentSideAxisCutObject != null)
                        {
                            // Cuts within 0.001 of the station point are ignored.
                            if (currentSideAxisCutObject.AxisDistance < 0.001)
                            {

                            } else
                            {
                                // The side stored on the cut point chooses the list. Only the
                                // first cut per side is kept, in the order in which the track
                                // widths and their items are listed.
                                if (currentSideAxisCutObject.CurrentCutPoint.OnSide == GeoTool.SideDef.SideRight)
                                {
                                    if (sideAxisCutpointsStationPositive.Count == 0)
                                    {
                                        sideAxisCutpointsStationPositive.Add(currentSideAxisCutObject);
                                    }
                                } else if (currentSideAxisCutObject.CurrentCutPoint.OnSide == GeoTool.SideDef.SideLeft)
                                {
                                    if (sideAxisCutpointsStationNegative.Count == 0)
                                    {
                                        sideAxisCutpointsStationNegative.Add(currentSideAxisCutObject);
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Looks up a point by name in the horizon's list and returns the first match through
        /// foundPoint. When nothing matches, foundPoint is a new empty point and the result is
        /// false.
        /// </summary>
        private bool checkForExistingHorizonPoint(List<GARVOTOR_HorizonPoint> extendedPointList, string pointName, out GARVOTOR_HorizonPoint foundPoint)
        {
            foundPoint = new GARVOTOR_HorizonPoint();
            foreach (GARVOTOR_HorizonPoint o in extendedPointList)
            {
                if (o.name == pointName)
                {
                    foundPoint = o;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds 3D cross-section points for one horizon at each profile station and passes them
        /// to calculateHullAndTriangulate. At every station the cross profile is recalculated. Each
        /// requested point found in the active horizon is placed in plan at its offset y from the
        /// main axis: straight across, or through determineSideAxesCutPointsRecursive when it lies
        /// beyond the first side line. Each station's points are sorted and stored as one list.
        /// Problems are reported through outMessage and end the method early.
        /// </summary>
        public void calculate3DRQData(int axisID, List<profileStation> stationListRQ, GARVOTOR_Horizon newHorizon, List<ExtendedPoint> extendedPointList, bool triangulateDGM, bool addToLineData, string lineGroupName, bool overwriteLineGroup, out string outMessage)
        {
            outMessage = "";
            GARVOTOR_Horizon actualHorizon = null;
            List<List<RQCutPoint>> stationList = new List<List<RQCutPoint>>();
            List<RQCutPoint> actualStationList = new List<RQCutPoint>();
            Dictionary<string, string> foundPointNamesInRQ = new Dictionary<string, string>();


            GeoLine testLine = new GeoLine();
            GeoPoint tempPoint = new GeoPoint();
            
            List<ExtendedPoint> eps = extendedPointList;
            Func<ExtendedPoint, int> keySelector = o => o.HorizontKZ;
            // Points are ordered by HorizontKZ, so all points of one horizon are consecutive and
            // the horizon is looked up only when the KZ changes. OrderBy keeps the input order
            // within one KZ.
            List<ExtendedPoint> list = Enumerable.ToList(Enumerable.OrderBy(eps, keySelector));

            // Without either output nothing would be produced, so the method returns before any
            // checks and leaves outMessage empty.
            if (triangulateDGM == false && addToLineData == false)
            {
                return;
            }
            currentMainAxis = Data._Instance.getAxisObjectByID(axisID);
            if (currentMainAxis == null)
            {

                outMessage = "KEINE X-Profiel-Achse IST AKTIV - ABBRUCH";
                return;
            }
            // A main axis without a selected RQ record stops the calculation with an explanatory
            // message.
            if (currentMainAxis.getAxisRQByGUID(currentMainAxis.selectedAxisRQGuid) == null)
            {
                outMessage = "KEINE RQ-STATIONEN VORHANDEN !\n" +
                            "\n" +
                            "DIE BERECHNUNG DER 3D-RQ-STATIONEN WIRD ZUR KOMPLETTBERECHNUNG DER X-PROFILE AUFGERUFEN.\n" +
                            "DIESE STATIONEN SIND NOTWENDIG FÜR DIE ABTRAGUNG DER RQ-HORIZONTE AUF DAS LÄNGENPROFIL.\n" +
                            "\n" +
                            "WURDE DIE BERECHNUNG DER X-PROFILE KORREKT DURCHGEFÜHRT ?\n";
                return;



            }
            currentMainAxis.SortCalcStations();
            // Having no calculation stations also stops the calculation with a message.
            if (currentMainAxis.CalcStations.Count == 0)
            {

                outMessage = "KEINE RQ-STATIONEN VORHANDEN !\n" +
                             "\n" +
                             "BITTE ÜBERPRÜFEN SIE, OB RQ-STATIONEN AUF DER AKTUELLEN RQ-ACHSE ANGEZEIGT WERDEN !\n" +
                             "GEGENENFALLS TRAGEN SIE RQ-STATIONEN MANUEL EIN, ODER FÜHREN ALTERNATIV DIE KOMPLETTBERECHNUNG DER X-PROFILE DURCH !\n";
                return;
            }
         


          



            int lastHorizonKZ = -1;
            foreach (profileStation actualStation in stationListRQ)
            {
                // Recalculates the cross profile at this station. _ListOfActiveHorizons is read
                // from it afterwards, so this call must come before the inner loop.
                dynamicCrossProfile._Instance.setActiveStationAndCalculate(actualStation._Station);
                actualStationList = new List<RQCutPoint>();
                // The KZ tracker is reset for each station, so the first point of each station
                // selects its horizon again from the freshly calculated profile.
                lastHorizonKZ = -1;
                foreach (ExtendedPoint actualFoundPointRQ in list)
                {
                    if (lastHorizonKZ != actualFoundPointRQ.HorizontKZ)
                    {
                        lastHorizonKZ = actualFoundPointRQ.HorizontKZ;
                        // A KZ that is not among the active horizons leaves actualHorizon as it
                        // was: from an earlier KZ, or null.
                        if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(actualFoundPointRQ.HorizontKZ))
                        {
                            actualHorizon = dynamicCrossProfile._Instance._ListOfActiveHorizons[actualFoundPointRQ.HorizontKZ];
                        }
                        
                    }
                    GARVOTOR_HorizonPoint pointFromXXLProfile = new GARVOTOR_HorizonPoint();
                    // Only points present in the horizon at this station are placed; others are
                    // skipped for this station, so stations can end up with different point
                    // counts.
                    if (checkForExistingHorizonPoint(actualHorizon._ListOfHorizonPointsSortet, actualFoundPointRQ.PointName, out pointFromXXLProfile))
                    {
                        // The side cuts are recomputed at the station with a cross line on the
                        // main axis that reaches 100 to each side, and each list is then sorted by
                        // axis ID.
                        calculateTrackWidthCutPoints(actualStation._Station, currentMainAxis, 100);
                        sideAxisCutpointsStationNegative.Sort(SideAxisCutObject.CompareByAxisID);
                        sideAxisCutpointsStationPositive.Sort(SideAxisCutObject.CompareByAxisID);

                        try
                        {
                            // Dictionary.Add throws on a duplicate key, and the empty catch turns
                            // the dictionary into a set of the point names found at any station.
                            // calculateHullAndTriangulate builds its corridor lines from this set.
                            foundPointNamesInRQ.Add(pointFromXXLProfile.name, pointFromXXLProfile.name);
                        }
                        catch (Exception ex)
                        {
                        }
                        // A negative y is placed directly when no left side line exists, or when
                        // the point lies closer to the axis than the first side line. For example,
                        // with a side line at 5, y -3 gives -3 > -5 and is placed directly, while
                        // y -7 goes through the side lines.
                        if (pointFromXXLProfile.y < 0)
                        {
                            if (sideAxisCutpointsStationNegative.Count == 0 || (sideAxisCutpointsStationNegative.Count > 0  && pointFromXXLProfile.y > -sideAxisCutpointsStationNegative[0].AxisDistance))
                            {
                                // The cross line reaches |y| to both sides, and SP is the point at
                                // offset y on the negative side.
                                bool check = currentMainAxis.InternalAxis.CreateLineAtStation(actualStation._Station, Math.Abs(pointFromXXLProfile.y), Math.Abs(pointFromXXLProfile.y), ref testLine, ref tempPoint);
                                actualStationList.Add(new RQCutPoint(pointFromXXLProfile.name, testLine.SP.X, testLine.SP.Y, pointFromXXLProfile.z, pointFromXXLProfile.y));

                            }
                            else if (sideAxisCutpointsStationNegative.Count > 0)
                            {
                                determineSideAxesCutPointsRecursive(sideAxisCutpointsStationNegative, currentMainAxis, 1000, pointFromXXLProfile.y,
                                    pointFromXXLProfile, actualStationList, true);
                            }
                            else
                            {
                                actualStationList.Add(new RQCutPoint(pointFromXXLProfile.name, testLine.EP.X, testLine.EP.Y, pointFromXXLProfile.z, pointFromXXLProfile.y));
                            }

                        }
                        else if (pointFromXXLProfile.y == 0)
                        {
                            // An offset of 0 is the station point itself, returned in tempPoint.
                            bool check = currentMainAxis.InternalAxis.CreateLineAtStation(actualStation._Station, 10.0, 10.0, ref testLine, ref tempPoint);
                            actualStationList.Add(new RQCutPoint(pointFromXXLProfile.name, tempPoint.X, tempPoint.Y, pointFromXXLProfile.z, pointFromXXLProfile.y));

                        }
                        else if (pointFromXXLProfile.y > 0)
                        {
                            // A positive y mirrors the negative case: it is compared with the
                            // first right-side cut, and EP is taken.
                            if (sideAxisCutpointsStationPositive.Count == 0 || (sideAxisCutpointsStationPositive.Count > 0 && pointFromXXLProfile.y < sideAxisCutpointsStationPositive[0].AxisDistance))
                            {

                                bool check = currentMainAxis.InternalAxis.CreateLineAtStation(actualStation._Station, pointFromXXLProfile.y, pointFromXXLProfile.y, ref testLine, ref tempPoint);
                                actualStationList.Add(new RQCutPoint(pointFromXXLProfile.name, testLine.EP.X, testLine.EP.Y, pointFromXXLProfile.z, pointFromXXLProfile.y));

                            }
                            else if (sideAxisCutpointsStationPositive.Count > 0)
                            {
                                determineSideAxesCutPointsRecursive(sideAxisCutpointsStationPositive, currentMainAxis, 1000, pointFromXXLProfile.y,
                                    pointFromXXLProfile, actualStationList, false);

                            }
                            else
                            {
                                actualStationList.Add(new RQCutPoint(pointFromXXLProfile.name, testLine.EP.X, testLine.EP.Y, pointFromXXLProfile.z, pointFromXXLProfile.y));
                            }


                        }
                    }
                }
                // Each station's list is sorted before storing; the hull walk in
                // calculateHullAndTriangulate follows the first and the last entry of each list.
                actualStationList.Sort(RQCutPoint.CompareByPointAxisDistance);
                stationList.Add(actualStationList);
            }
            if (stationList.Count >= 2)
            {
                if (stationList[0].Count == stationList[1].Count)
                {
                    int stl1 = stationList[stationList.Count - 2].Count;
                    int stl2 = stationList[stationList.Count - 1].Count;
                }
            }
            // If the horizon name contains an underscore, the KZ is passed together with the part
            // of the name from the underscore on. For example, KZ 12 with the name "A_B1top"
            // passes "12_B1top". calculateHullAndTriangulate then keeps "12" as the original KZ
            // and uses the text starting three characters after the underscore, "top", as the
            // terrain horizon's KZ.
            if (newHorizon.HorizonName.Contains("_"))
            {
                calculateHullAndTriangulate(currentMainAxis, stationList, foundPointNamesInRQ, newHorizon._HorizonKZ.ToString() + newHorizon.HorizonName.Substring(newHorizon.HorizonName.IndexOf("_")), true, triangulateDGM, addToLineData, lineGroupName, overwriteLineGroup, true);

            }
            else
            {
                calculateHullAndTriangulate(currentMainAxis, stationList, foundPointNamesInRQ, newHorizon._HorizonKZ.ToString(), true, triangulateDGM, addToLineData, lineGroupName, overwriteLineGroup, true);

            }


        }
        /// <summary>
        /// Uses defaults: lines are added to a line group named "", with overwrite and refresh on.
        /// </summary>
        public void calculateHullAndTriangulate(AxisObject mainAxis, List<List<RQCutPoint>> stationList, Dictionary<String, String> foundPointNamesInRQ, string horizonKZ, bool isAM3DCalculation, bool triangulateDGM)
        {
            calculateHullAndTriangulate(mainAxis, stationList, foundPointNamesInRQ, horizonKZ, isAM3DCalculation, triangulateDGM, true, "");
        }
        /// <summary>
        /// Uses defaults: the line group is overwritten and the data refreshed.
        /// </summary>
        public void calculateHullAndTriangulate(AxisObject mainAxis, List<List<RQCutPoint>> stationList, Dictionary<String, String> foundPointNamesInRQ, string horizonKZ, 
            bool isAM3DCalculation,  bool triangulateDGM, bool addToLineData, string lineGroupName)
        {
            calculateHullAndTriangulate(mainAxis, stationList, foundPointNamesInRQ, horizonKZ, isAM3DCalculation, triangulateDGM, addToLineData, lineGroupName, true, true);
        }
        /// <summary>
        /// Turns per-station point lists into an outline polygon, one 3D line per point name
        /// through the stations, and lines along the first and last non-empty stations. The outline
        /// is assembled by walking the stations forward along the first point of each list and back
        /// along the last, and is then closed. The lines can be triangulated into a terrain horizon
        /// clipped to the outline, added to a project line group, or both, followed by an optional
        /// refresh. stationList needs at least one entry, because its last element is read
        /// directly.
        /// </summary>
        public void calculateHullAndTriangulate(AxisObject mainAxis, List<List<RQCutPoint>> stationList, Dictionary<String, String> foundPointNamesInRQ, string horizonKZ,
            bool isAM3DCalculation, bool triangulateDGM, bool addToLineData, string lineGroupName, bool overwriteLineGroup, bool refreshData)
        {
            RQCutPoint closest;
            GeoObjectPolyline hullPolyline = new GeoObjectPolyline();
            RQCutPoint firstPoint;
            List<RQCutPoint> hullList = new List<RQCutPoint>();
            
            List<RQCutPoint> nullList = new List<RQCutPoint>();
            List<RQCutPoint> topList = new List<RQCutPoint>();
            List<RQCutPoint> secondTopList = new List<RQCutPoint>();
            List<RQCutPoint> bottomList = new List<RQCutPoint>();

            string originalHorizonKZ = "";
            // A KZ with an underscore is split into the original KZ before the underscore and the
            // text starting three characters after it, matching what calculate3DRQData passes.
            if (horizonKZ.Contains("_"))
            {
                originalHorizonKZ = horizonKZ.Substring(0, horizonKZ.IndexOf("_"));
                horizonKZ = horizonKZ.Substring(horizonKZ.IndexOf("_") + 3); 
            }
            // Forward pass over every inner station, together with its predecessor and successor.
            // When a station's first point also occurs in the predecessor, the predecessor's
            // points up to that name are added. When the successor contains it, the successor's
            // points up to that name are added in reverse order. Otherwise the single first points
            // are joined. The Contains checks stop any point from being added twice.
            for (int l = 1; l < stationList.Count - 1; l++)
            {
                secondTopList = stationList[l - 1];
                topList = stationList[l];
                bottomList = stationList[l + 1];
                // A station without points adds nothing.
                if (topList.Count == 0)
                {

                }
                else
                {
                    firstPoint = topList[0];
                    if (checkForPointInList(secondTopList, firstPoint.PointName))
                    {
                        foreach (RQCutPoint secondTopPoint in secondTopList)
                        {
                            if (firstPoint.PointName != secondTopPoint.PointName)
                            {
                                if (!hullList.Contains(secondTopPoint))
                                {
                                    hullList.Add(secondTopPoint);
                                }
                            }
                            else if (firstPoint.PointName == secondTopPoint.PointName)
                            {
                                if (!hullList.Contains(secondTopPoint))
                                {
                                    hullList.Add(secondTopPoint);
                                }
                                break;
                            }
                        }

                    }
                    else
                    {
                        if (secondTopList.Count == 0)
                        {
                            // A station whose predecessor is empty is skipped entirely, including
                            // its own first point.
                            continue;
                        }
                        if (!hullList.Contains(secondTopList[0]))
                        {
                            hullList.Add(secondTopList[0]);
                        }
                        nullList.Clear();
                        if (checkForPointInList(topList, secondTopList[0].PointName))
                        {
                            foreach (RQCutPoint topPoint in topList)
                            {

                                if (secondTopList[0].PointName != topPoint.PointName)

                                {
                                    nullList.Add(topPoint);

                                }
                                else if (secondTopList[0].PointName == topPoint.PointName)
                                {
                                    nullList.Add(topPoint);
                                    break;
                                }
                            }
                            for (int j = nullList.Count - 1; j >= 0; j--)
                            {
                                if (!hullList.Contains(nullList[j]))
                                {
                                    hullList.Add(nullList[j]);
                                }
                            }

                        }
                        else
                        {
                            if (!hullList.Contains(topList[0]))
                            {
                                hullList.Add(topList[0]);
                            }
                        }
                    }
                    if (!hullList.Contains(topList[0]))
                    {
                        hullList.Add(topList[0]);
                    }
                    if (checkForPointInList(bottomList, firstPoint.PointName))
                    {
                        nullList.Clear();
                        foreach (RQCutPoint bottomPoint in bottomList)
                        {

                            if (firstPoint.PointName != bottomPoint.PointName)

                            {
                                nullList.Add(bottomPoint);

                            }
                            else if (firstPoint.PointName == bottomPoint.PointName)
                            {
                                nullList.Add(bottomPoint);

                                break;
                            }
                        }
                        for (int j = nullList.Count - 1; j >= 0; j--)
                        {
                            if (!hullList.Contains(nullList[j]))
                            {
                                hullList.Add(nullList[j]);
                            }
                        }
                    }
                    else
                    {
                        if (bottomList.Count == 0)
                        {

                        }
                        else
                        {
                            if (checkForPointInList(topList, bottomList[0].PointName))
                            {
                                foreach (RQCutPoint tempPoint in topList)
                                {

                                    if (bottomList[0].PointName != tempPoint.PointName)

                                    {
                                        if (!hullList.Contains(tempPoint))
                                        {
                                            hullList.Add(tempPoint);
                                        }
                                    }
                                    else if (bottomList[0].PointName == tempPoint.PointName)
                                    {
                                        if (!hullList.Contains(tempPoint))
                                        {
                                            hullList.Add(tempPoint);
                                        }
                                        break;
                                    }

                                }

                            }
                            else
                            {
                                if (!hullList.Contains(topList[0]))
                                {
                                    hullList.Add(topList[0]);
                                }
                                if (!hullList.Contains(bottomList[0]))
                                {
                                    hullList.Add(bottomList[0]);
                                }
                            }
                        }

                    }
                }
            }
            // The last station contributes all its points in list order, which crosses the far end
            // of the outline.
            topList = stationList[stationList.Count - 1];
            foreach (RQCutPoint tempPoint in topList)
            {

                if (!hullList.Contains(tempPoint))
                {
                    hullList.Add(tempPoint);
                }

            }
            // Backward pass that mirrors the forward one on the last point of each list; it stops
            // at index 2, so station 1 is not visited on the way back.
            for (int l = stationList.Count - 2; l > 1; l--)
            {
                secondTopList = stationList[l + 1];
                topList = stationList[l];
                bottomList = stationList[l - 1];
                if (topList.Count == 0)
                {

                }
                else
                {
                    firstPoint = topList[topList.Count - 1];
                    if (checkForPointInList(secondTopList, firstPoint.PointName))
                    {
                        for (int j = secondTopList.Count - 1; j >= 0; j--)
                        {
                            closest = secondTopList[j];


                            if (firstPoint.PointName != closest.PointName)
                            {
                                if (!hullList.Contains(closest))
                                {
                                    hullList.Add(closest);
                                }
                            }
                            else if (firstPoint.PointName == closest.PointName)
                            {
                                if (!hullList.Contains(closest))
                                {
                                    hullList.Add(closest);
                                }
                                break;
                            }
                        }

                    }
                    else
                    {
                        if (secondTopList.Count == 0)
                        {
                            continue;
                        }

                        if (!hullList.Contains(secondTopList[secondTopList.Count - 1]))
                        {
                            hullList.Add(secondTopList[secondTopList.Count - 1]);
                        }

                        if (checkForPointInList(topList, secondTopList[secondTopList.Count - 1].PointName))
                        {
                            nullList.Clear();
                            for (int j = topList.Count - 1; j >= 0; j--)
                            {
                                closest = topList[j];

                                if (secondTopList[secondTopList.Count - 1].PointName != closest.PointName)

                                {
                                    nullList.Add(closest);

                                }
                                else if (secondTopList[secondTopList.Count - 1].PointName == closest.PointName)
                                {
                                    nullList.Add(closest);
                                    break;

                                }
                            }
                            for (int j = 0; j < nullList.Count - 1; j++)
                            {
                                if (!hullList.Contains(nullList[j]))
                                {
                                    hullList.Add(nullList[j]);
                                }
                            }

                        }
                        else
                        {
                            if (!hullList.Contains(topList[topList.Count - 1]))
                            {
                                hullList.Add(topList[topList.Count - 1]);
                            }

                        }
                    }
                    if (!hullList.Contains(topList[topList.Count - 1]))
                    {
                        hullList.Add(topList[topList.Count - 1]);
                    }
                    if (checkForPointInList(bottomList, firstPoint.PointName))
                    {
                        nullList.Clear();
                        for (int j = bottomList.Count - 1; j >= 0; j--)
                        {
                            closest = bottomList[j];

                            if (firstPoint.PointName != closest.PointName)
                            {
                                nullList.Add(closest);

                            }
                            else if (firstPoint.PointName == closest.PointName)
                            {
                                nullList.Add(closest);

                                break;
                            }
                        }
                        for (int j = nullList.Count - 1; j >= 0; j--)
                        {
                            if (!hullList.Contains(nullList[j]))
                            {
                                hullList.Add(nullList[j]);
                            }
                        }
                    }
                    else
                    {
                        if (bottomList.Count == 0)
                        {

                        }
                        else
                        {
                            if (checkForPointInList(topList, bottomList[bottomList.Count - 1].PointName))
                            {
                                for (int j = topList.Count - 1; j >= 0; j--)
                                {
                                    closest = topList[j];

                                    if (bottomList[bottomList.Count - 1].PointName != closest.PointName)

                                    {
                                        if (!hullList.Contains(closest))
                                        {
                                            hullList.Add(closest);
                                        }
                                    }
                                    else if (bottomList[bottomList.Count - 1].PointName == closest.PointName)
                                    {
                                        if (!hullList.Contains(closest))
                                        {
                                            hullList.Add(closest);
                                        }
                                        break;
                                    }
                                }

                            }
                            else
                            {
                                if (!hullList.Contains(topList[topList.Count - 1]))
                                {
                                    hullList.Add(topList[topList.Count - 1]);
                                }
                                if (!hullList.Contains(bottomList[bottomList.Count - 1]))
                                {
                                    hullList.Add(bottomList[bottomList.Count - 1]);
                                }
                            }
                        }
                    }
                }
            }
            // The first station's points are added in reverse order, which brings the outline back
            // to its start.
            topList = stationList[0];
            for (int j = topList.Count - 1; j >= 0; j--)
            {
                closest = topList[j];

                if (!hullList.Contains(closest))
                {
                    hullList.Add(closest);
                }

            }
            // Every collected point becomes a vertex in collection order, and Close joins the last
            // vertex to the first.
            foreach (RQCutPoint m in hullList)
            {


                    RQCutPoint rq = m;
                    GeoPoint addPoint = hullPolyline.AddPoint(rq.X, rq.Y);
                
            }
            hullPolyline.Close();

            string namePrefix = "";
            // A null mainAxis leaves the prefix empty instead of stopping the method.
            try
            {
                namePrefix = mainAxis.AxisID + " #3D-RQ#";
            }
            catch (Exception)
            {
            }

            CommonDataLineGroupInternal tempLineGroup = new CommonDataLineGroupInternal();
            tempLineGroup.Name = lineGroupName;

            CommonDataNamedLine corridor = null;
            CommonDataNamedLine bottomLine = null;
            CommonDataNamedLine topLine = null;
            bool processFirstPoint = false;
            bool processSecondPoint = false;
            RQCutPoint actualPoint;
            // Placeholder until a point is found in the second list of a pair; it only supplies
            // the final vertex.
            RQCutPoint oldpoint = new RQCutPoint("Funzt_nicht", 0.0, 0.0, 0.0, 0.0);
            // Builds one corridor line per point name. For each pair of neighbouring stations, a
            // point present in both adds a vertex at the first station, and at the final pair also
            // one at the second. A point present only in the first station adds a gap there. For
            // example, with three stations, a point present at all three gives three vertices, and
            // a point present at the first two gives a vertex followed by a gap at the second.
            foreach (string RQPointName in foundPointNamesInRQ.Values)
            {
                corridor = new CommonDataNamedLine();
                corridor.Name = namePrefix + RQPointName;
                tempLineGroup.LineList.Add(corridor);
                List<RQCutPoint> rqCutList1;
                List<RQCutPoint> rqCutList2;
                for (int j = 0; j < stationList.Count - 1; j++)
                {
                    // "unkown" marks that the name was not found in the first list of the pair, in
                    // which case nothing is added.
                    actualPoint = new RQCutPoint("unkown", 0.0, 0.0, 0.0, 0.0);
                    processFirstPoint = false;
                    processSecondPoint = false;
                    rqCutList1 = stationList[j];
                    rqCutList2 = stationList[j + 1];
                    foreach (RQCutPoint listPoint in rqCutList1)
                    {
                        if (listPoint.PointName == RQPointName)
                        {
                            processFirstPoint = true;
                            actualPoint = listPoint;
                            break;
                        }
                    }

                    foreach (RQCutPoint listPoint in rqCutList2)
                    {
                        if (listPoint.PointName == RQPointName)
                        {
                            processSecondPoint = true;
                            oldpoint = listPoint;
                            break;
                        }
                    }
                    if (processFirstPoint == false || (processFirstPoint == true && processSecondPoint == false))
                    {
                        if (actualPoint.PointName != "unkown")
                        {
                            corridor.AddGap(actualPoint.X, actualPoint.Y, actualPoint.Z);
                        }
                    }
                    else
                    {
                        corridor.AddVertex(actualPoint.X, actualPoint.Y, actualPoint.Z);
                        if (j == stationList.Count - 2)
                        {
                            corridor.AddVertex(oldpoint.X, oldpoint.Y, oldpoint.Z);
                        }
                    }
                }
            }

            // Finds the first and last stations that have points; 10000 means that none was found,
            // and the top line is then skipped.
            int firstStation = 10000;
            int lastStation = 0;
            for (int j = 0; j < stationList.Count; j++)
            {
                if (stationList[j].Count > 0)
                {
                    if (j < firstStation)
                    {
                        firstStation = j;
                    }
                    if (j > lastStation)
                    {
                        lastStation = j;
                    }
                }
            }
            // Top line: the points of the first non-empty station, in list order.
            if (firstStation < stationList.Count)
            {
                topLine = new CommonDataNamedLine();
                topLine.Name =  "#3D-RQ#_TOP";
                tempLineGroup.LineList.Add(topLine);
                       
                  
                foreach (RQCutPoint stationPoint in stationList[firstStation])
                {
                    topLine.AddVertex(stationPoint.X, stationPoint.Y, stationPoint.Z);
                }
            }

            // Bottom line: the points of the last non-empty station. lastStation starts at 0, so
            // when no station has points the line is built from stationList[0] and stays empty.
            if (lastStation < stationList.Count)
            {
                bottomLine = new CommonDataNamedLine();
                bottomLine.Name = "#3D-RQ#_BOTTOM";
                tempLineGroup.LineList.Add(bottomLine);
                foreach (RQCutPoint stationPoint in stationList[lastStation])
                {
                    bottomLine.AddVertex(stationPoint.X, stationPoint.Y, stationPoint.Z);
                }

            }

            if (triangulateDGM)
            {
                if (tempLineGroup.LineList.Count > 0)
                {
                    isl_interface_dgmHorizon actHorizon = null;
                    // An existing horizon with this KZ is cleared and refilled; otherwise a new
                    // one is created.
                    actHorizon = InterfaceModuleDGM._Instance.IF_GetHorizonByKennziffer(horizonKZ);
                    if (actHorizon == null)
                    {
                        actHorizon = InterfaceModuleDGM._Instance.IF_CreateHorizon();
                    }
                    else
                    {
                        actHorizon.IF_Clear();
                    }
                    GeoExtents hullExtents = new GeoExtents();
                    hullPolyline.SetExtents(hullExtents);
                    // The search area is the outline's extent widened by 5.0 on every side.
                    hullExtents.ExtendByOffset(5.0);
                    actHorizon.IF_CreateSearchData(hullExtents, 2000);
                    foreach (CommonDataNamedLine triangulationLine in tempLineGroup.LineList)
                    {
                        // All vertices enter as points. Edges follow the vertex order, except that
                        // a vertex marked Gap starts no edge, so a corridor gap breaks the line.
                        foreach (CommonDataLineVertex vertex in triangulationLine.VertexList)
                        {
                            actHorizon.IF_AddPointWithCheck(vertex);
                        }
                        for (int j = 0; j < triangulationLine.VertexList.Count - 1; j++)
                        {
                            if (triangulationLine.VertexList[j].SegmentType != CommonDataLineVertex.SegmentTypeDef.Gap)
                            {
                                actHorizon.IF_AddEdgeWithPointControl(triangulationLine.VertexList[j], triangulationLine.VertexList[j + 1]);
                            }
                        }
                    }
                    // Triangulates, then clips to the outline and computes the hull data;
                    // calculation data is set after the triangulation and again after the
                    // clipping.
                    bool triangulated = actHorizon.IF_PerformTriangulation();
                    actHorizon.IF_REALLYSetCalculationData();
                    actHorizon.IF_PerformRemoveOutsidePolyline(hullPolyline);
                    actHorizon.IF_REALLYSetCalculationData();
                    actHorizon.IF_PerformCalculateHullData();
                    actHorizon.IF_SetPropertyKennziffer(horizonKZ);
                    try
                    {
                        // Outside the 3D RQ calculation, the name uses the KZ and the origin is
                        // left empty. Within it, the name uses the original KZ when there is one,
                        // and the origin is the axis ID.
                        if (!isAM3DCalculation)
                        {
                            actHorizon.IF_SetPropertyName(namePrefix + horizonKZ);
                            actHorizon.IF_SetPropertyHerkunft("");
                        }
                        else
                        {
                            if (originalHorizonKZ != "")
                            {
                                actHorizon.IF_SetPropertyName(namePrefix + originalHorizonKZ);
                            }
                            else
                            {
                                actHorizon.IF_SetPropertyName(namePrefix + horizonKZ);
                            }
                            actHorizon.IF_SetPropertyHerkunft(mainAxis.AxisID);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    InterfaceModuleDGM._Instance.IF_AddHorizonNode(actHorizon);
                }
            }
            if (addToLineData)
            {
                // The lines go into the project group of the same name, which is created when
                // missing. overwriteLineGroup empties it first; otherwise the lines are appended.
                // The same line objects used for the triangulation are added.
                CommonDataLineGroupInternal addGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(tempLineGroup.Name);
                if(overwriteLineGroup)
                {
                    addGroup.Clear();
                }
                foreach (CommonDataNamedLine actCon in tempLineGroup.LineList)
                {
                    addGroup.LineList.Add(actCon);
                }
                addGroup.GetDrawDataBuffer().Redraw();
            }
            // Refreshes only what changed: the terrain module after triangulation, the line groups
            // and nodes after lines were added, and the complete graphic in either case.
            if(refreshData)
            {
                if (triangulateDGM)
                {
                    InterfaceModuleDGM._Instance.IF_PerformCompleteRefresh();
                }
                if (addToLineData)
                {
                    projectManagermentUI._Instance.CallReloadLinegroup();
                    CommonDataLineTool.RefreshNodeData();
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();                   
                }
                amModuleInterface._Instance.RefreshCompleteGraphic();
            }
          
        }

        /// <summary>
        /// Linear search by PointName that returns true at the first match.
        /// </summary>
        private bool checkForPointInList(List<RQCutPoint> checkList, string pointName)
        {
            foreach (RQCutPoint actualPointInList in checkList)
            {
                if (actualPointInList.PointName == pointName)
                {
                    return true;
                }
            }
            return false;
                   
        }

        /// <summary>
        /// Builds volume objects along an axis from the cross-section polygons that areaCalculation
        /// returns for its calculation stations. A 3D base line runs through the station points,
        /// with heights from each polygon station's insertPoint.Y. For each distinct polygon name,
        /// one volume is built from that name's cross-sections in station order. When the polygon's
        /// vertex count changes, the current volume is ended just before that station and a new one
        /// begins. Each finished volume is triangulated and stored. Returns at once when the axis
        /// has no calculation stations.
        /// </summary>
        public void calculate3DModel(int axisID)
        {
            GeoLine tempLine = new GeoLine();
            GeoPoint tempPoint = new GeoPoint();
            VolumeWiederlagerTool actVolumeTool = new VolumeWiederlagerTool();
            GeoObjectPolyline3D baseLine = new GeoObjectPolyline3D();
            List<volumePolygonStation> actList = new System.Collections.Generic.List<volumePolygonStation>();
           

            List<double> stationList = new List<double>();
           
            // The axis ID must exist; a null result throws at the sort.
            AxisObject tempAxis = Data._Instance.getAxisObjectByID(axisID);
            tempAxis.SortCalcStations();
            foreach (AxisCalculationStation station in tempAxis.CalcStations)
            {
                stationList.Add(station.StationValue);
            }
            if (stationList.Count == 0)
            {
                return;
            }
            string outString = "";
            actList = TallaZo.areaCalculation._Instance.getVolumePolyList(stationList, out outString);

            Dictionary<String, String> polyCompNames = new Dictionary<string, string>();
            foreach (TallaZo.volumePolygonStation v in actList)
            {
                bool test2 = tempAxis.InternalAxis.CreateLineAtStation(v.station, 1.0, 1.0, ref tempLine, ref tempPoint);
                // The height of each base-line point is the insert point's Y value.
                baseLine.AddPoint(new GeoPoint3D(tempPoint.X, tempPoint.Y, v.insertPoint.Y));
            }
            foreach (TallaZo.volumePolygonStation actStation in actList)
            {
                foreach (TallaZo.volumePolygons innerPoly in actStation.polyList)
                {
                    try
                    {
                        // Dictionary.Add with a caught duplicate collects each polygon name once.
                        polyCompNames.Add(innerPoly.name, innerPoly.name);
                    }
                    catch
                    {

                    }
                }
            }
            Random rand = new Random();
            Color actColor =  Color.Green;                
            foreach (var act in polyCompNames)
            {
                actVolumeTool = new VolumeWiederlagerTool();
                // Names "0" to "3" select shades from black to light grey; any other name keeps
                // the previous colour, which starts as green.
                if (act.Value.ToString() == "0") { actColor = Color.Black; }
                else if (act.Value.ToString() == "1") { actColor = Color.DarkGray; }
                else if (act.Value.ToString() == "2") { actColor = Color.Gray; }
                else if (act.Value.ToString() == "3") { actColor = Color.LightGray; }

                actVolumeTool.StartObjectCreation(act.Key, actColor);
                // The first volume's axis data start at the first calculation station; a volume
                // started after a vertex-count change uses the first polygon station instead.
                actVolumeTool.CreateAxisDataByPolyline3D(baseLine, tempAxis.CalcStations[0].StationValue);
                int crossSectionIndex = 0;
                int vertexCount = -1;
                int lastCreatedIndex = 0;
                volumePolygonStation lastStation = new volumePolygonStation();
                foreach (volumePolygonStation actStation in actList)
                {
                    foreach (volumePolygons innerPoly in actStation.polyList)
                    {
                        if (act.Key == innerPoly.name)
                        {
                            if (vertexCount != -1)
                            {
                                // A changed vertex count closes the current volume. For example,
                                // with the last section at 120 and a new station at 140 with a
                                // different count, the last cross-section is repeated at 139.999,
                                // and the volume is triangulated and stored before a new one
                                // begins. The repeat is skipped when the two stations lie within
                                // 0.001.
                                if (vertexCount != innerPoly.pl.PL.Count)
                                {
                                    if (actStation.station - lastStation.station > 0.001)
                                    {
                                        bool k = actVolumeTool.CreateCrossSectionAtStationValue(lastCreatedIndex, actStation.station - 0.001, VolumeWiederlagerTool.crossSectionType.inner, 2 ,2);
                                    }
                                    bool triangulated = actVolumeTool.CreateTriangulation(true);
                                    VolumeObjectStorage.Default.AddVolumeObject(actVolumeTool.CurrentVolumeObject, true);
                                    actVolumeTool = new VolumeWiederlagerTool();
                                    actVolumeTool.StartObjectCreation(act.Key, actColor);
                                    actVolumeTool.CreateAxisDataByPolyline3D(baseLine, actList[0].station);
                                }
                            }
                            // The polygon becomes a cross-section template, and its index is kept
                            // so that a closing copy can reuse it.
                            lastCreatedIndex = actVolumeTool.CreateCrossSectionCreationByPolyline(innerPoly.pl, new GeoPoint(0, 0), innerPoly.name, 1.0);
                            bool created = actVolumeTool.CreateCrossSectionAtStationValue(lastCreatedIndex, actStation.station, VolumeWiederlagerTool.crossSectionType.inner, 2, 2);
                            vertexCount = innerPoly.pl.PL.Count;
                        }
                    }
                    crossSectionIndex++;
                    // lastStation follows every polygon station, including those without this
                    // name.
                    lastStation = actStation;
                }
                // The last open volume is finished after the walk.
                actVolumeTool.CreateTriangulation(true);
                VolumeObjectStorage.Default.AddVolumeObject(actVolumeTool.CurrentVolumeObject, true);
            }
        }
        /// <summary>
        /// Builds one volume per macro part by sweeping the part's polyline along a line from the
        /// "Achsparallele" group, named by the connector's reference point name. The reference
        /// point's Y and Z are set to 0 and the coordinates refreshed before the parts are read.
        /// The volume is the line length times the absolute polygon area; for example, length 25
        /// and area -2 give 50. When the line is missing, the method returns before the remaining
        /// parts and the refresh.
        /// </summary>
        public void calculate3DMacroObjects(componentMacroConnector macroConnector)
        {
            double distance = 0.0;
            double kumDist = 0.0;
            partOfMacro macroElement = null;
            CommonDataNamedLine baseLine = null;
            GeoObjectPolyline3D basePolyline = null;
            VolumeWiederlagerTool actVolumeTool = new VolumeWiederlagerTool();
            VolumeObject3D newVolumeObject = null;
            CommonDataLineGroupInternal tempLineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName("Achsparallele");
            macroPoint mPoint = macroConnector._ComponentMacro.getRefpoint(true);
            mPoint._Y = 0;
            mPoint._Z = 0;
            macroConnector._ComponentMacro.refreshAllCoordinates();
            foreach (partOfMacro tempPartOfMacro in macroConnector._ComponentMacro._MacroParts)
            {
                actVolumeTool = new VolumeWiederlagerTool();
                macroElement = tempPartOfMacro;
                
                // The same line is looked up again for every part.
                baseLine = tempLineGroup.GetLineByName(macroConnector._RefPointName);
                if (baseLine == null)
                {
                    return;
                }

                actVolumeTool.StartObjectCreation(macroElement._Name, macroElement._AreaColor);
                basePolyline = baseLine.CreatePolyline3D();
                actVolumeTool.CreateAxisDataByPolyline3D(basePolyline);
                int setCrossSection = actVolumeTool.CreateCrossSectionCreationByPolyline(macroElement._PolyLine, new GeoPoint(0, 0), macroElement._Name, 1.0);
                actVolumeTool.CreateTriangulationWithAxisStations();
                newVolumeObject = actVolumeTool.CurrentVolumeObject;

                // kumDist receives the total length of the base polyline, which the volume formula
                // uses.
                bool check1 = basePolyline.CalculateLength(out distance, out kumDist);
                newVolumeObject._Volumen = kumDist * Math.Abs(macroElement._PolyLine.CalculateArea());
                VolumeObjectStorage.Default.AddVolumeObject(newVolumeObject, true);
               
            }
            baseModuleInterface._Instance.RefreshCompleteNodes();
            baseModuleInterface._Instance.RefreshCompleteGraphic();
        }


        /// <summary>
        /// Places a cross-section point that lies beyond the first side line, using the first entry
        /// of sideAxisCutObjects. A point with hasTrackWidth is placed at the cut point. Otherwise
        /// the offset that remains after the side line is applied from the side axis, at the
        /// station where the cut lies, and the end of that cross line farther from the main axis is
        /// kept. Results are appended to actualStationList.
        /// </summary>
        public void determineSideAxesCutPointsRecursive(List<SideAxisCutObject> sideAxisCutObjects, AxisObject currentAxis, double distance,
            double pointOffsetToAxis, GARVOTOR_HorizonPoint currentPoint, List<RQCutPoint> actualStationList, bool isNegative)
        {
            GeoLine testLine;
            GeoTool.SideDef sideDef = new GeoTool.SideDef();

            double stationProjectedOnAxis = 0.0;

            

            if (sideAxisCutObjects.Count > 0)
            {
                SideAxisCutObject currentSideAxisCutObject = sideAxisCutObjects[0];
                if (currentSideAxisCutObject.CurrentSideAxis == null)
                {
                    // A cut that came from a 3D line gets a temporary axis built from that line,
                    // stored on the cut object so that later calls reuse it.
                    if (currentSideAxisCutObject.CurrentSideLine != null)
                    {
                        currentSideAxisCutObject.CurrentSideAxis = createAxisBy3DLine("hallo", "96459", currentSideAxisCutObject.CurrentSideLine);
                    }
                }
                // Station of the cut point on the side axis, from which the remaining offset is
                // measured.
                bool step1 = currentSideAxisCutObject.CurrentSideAxis.InternalAxis.GetStationByPoint(currentSideAxisCutObject.CurrentCutPoint.CutPoint, out stationProjectedOnAxis, out sideDef);
                if (currentPoint.hasTrackWidth)
                {
                    actualStationList.Add(new RQCutPoint(currentPoint.name, currentSideAxisCutObject.CurrentCutPoint.CutPoint.X, currentSideAxisCutObject.CurrentCutPoint.CutPoint.Y,
                        currentPoint.z, currentPoint.y));
                  
                }
                else
                {
                    double distanceValue;

                    if (isNegative)
                    {
                        // Remaining offset beyond the side line. For example, a point at -8 with
                        // the side line at distance 5 leaves 3, and so does a point at +8.
                        distanceValue = Math.Abs(pointOffsetToAxis) - currentSideAxisCutObject.AxisDistance;
                    }
                    else
                    {
                        distanceValue = pointOffsetToAxis - currentSideAxisCutObject.AxisDistance;
                    }
                    calculateTrackWidthCutPoints(stationProjectedOnAxis, currentSideAxisCutObject.CurrentSideAxis, distanceValue);
                    sideAxisCutpointsStationNegative.Sort(SideAxisCutObject.CompareByAxisID);
                    sideAxisCutpointsStationPositive.Sort(SideAxisCutObject.CompareByAxisID);
                    sideAxisCutpointsStationNegative.Clear();
                    sideAxisCutpointsStationPositive.Clear();
                    List<SideAxisCutObject> actSAC;
                    if (isNegative)
                    {
                        actSAC = sideAxisCutpointsStationNegative;
                    } else
                    {
                        actSAC = sideAxisCutpointsStationPositive;
                    }
                    if (actSAC.Count > 0)
                    {
                        determineSideAxesCutPointsRecursive(actSAC, currentAxis, distance, distanceValue, currentPoint, actualStationList, isNegative);
                    }
                    else
                    {
                        GeoPoint shiftedPoint = new GeoPoint();
                        GeoLine shiftedLine = new GeoLine();
                        // A line that reaches the remaining distance to both sides of the side
                        // axis; one of its two ends becomes the point.
                        bool step2 = currentSideAxisCutObject.CurrentSideAxis.InternalAxis.CreateLineAtStation(stationProjectedOnAxis, distanceValue, distanceValue, ref shiftedLine, ref shiftedPoint);
                     
                        double distanceToBase = 0.0; 
                        double distanceToEnd = 0.0;

                        // Distances of both ends from the main axis polyline; the farther end is
                        // the one beyond the side line.
                        bool step3 = currentMainAxis.InternalAxis.CreatePolylineWithArcs().GetMinimalDistanceWithPoints(shiftedLine.SP, 0.5, out distanceToBase);
                        bool step31 = currentMainAxis.InternalAxis.CreatePolylineWithArcs().GetMinimalDistanceWithPoints(shiftedLine.EP, 0.5, out distanceToEnd);
     
                        // Values above 10000 are treated as 0, so an end without a usable distance
                        // is not preferred.
                        if (distanceToBase > 10000)
                        {
                            distanceToBase = 0;
                        }
                        if (distanceToEnd > 10000)
                        {
                            distanceToEnd = 0;
                        }
                        // For example, SP at 9 from the main axis and EP at 1 gives SP.
                        if (distanceToBase > distanceToEnd)
                        {
                            actualStationList.Add(new RQCutPoint(currentPoint.name, shiftedLine.SP.X, shiftedLine.SP.Y, currentPoint.z, currentPoint.y));
      
                        }
                        else
                        {
                            actualStationList.Add(new RQCutPoint(currentPoint.name, shiftedLine.EP.X, shiftedLine.EP.Y, currentPoint.z, currentPoint.y));
                      
                        }
                    }
                   
                }
            }
        }
        /// <summary>
        /// Finds where a cross line at stationValue on mainAxis, reaching distance to each side,
        /// cuts sideAxis. A miss at the exact station is retried 0.001 after it and then 0.001
        /// before it. On success, shiftedPoint is the cut point; otherwise it is the end point of
        /// the cross line at the station, and null is returned.
        /// </summary>
        public SideAxisCutObject calculateSideAxisCutPoints(AxisObject mainAxis, AxisObject sideAxis, double stationValue, double distance, ref GeoPoint shiftedPoint)
        {
            SideAxisCutObject outSideAxisCutPoint = null;
            GeoLine shiftedLine = new GeoLine();
            GeoPoint stationPoint = new GeoPoint();
            outSideAxisCutPoint = calculateSideAxisCutPoint(mainAxis, sideAxis, stationValue, distance);
            if (outSideAxisCutPoint != null)
            {
                shiftedPoint = outSideAxisCutPoint.CurrentCutPoint.CutPoint;
                return outSideAxisCutPoint;
            }
            if (outSideAxisCutPoint == null)
            {
                outSideAxisCutPoint = calculateSideAxisCutPoint(mainAxis, sideAxis, stationValue + 0.001, distance);
                if (outSideAxisCutPoint != null)
                {
                    shiftedPoint = outSideAxisCutPoint.CurrentCutPoint.CutPoint;
                    return outSideAxisCutPoint;
                }
            }
            if (outSideAxisCutPoint == null)
            {
                outSideAxisCutPoint = calculateSideAxisCutPoint(mainAxis, sideAxis, stationValue - 0.001, distance);
                if (outSideAxisCutPoint != null)
                {
                    shiftedPoint = outSideAxisCutPoint.CurrentCutPoint.CutPoint;
                    return outSideAxisCutPoint;
                }
            }
            bool check = mainAxis.InternalAxis.CreateLineAtStation(stationValue, distance, distance, ref shiftedLine, ref stationPoint);
            shiftedPoint = shiftedLine.EP;
            return null;
        }

        /// <summary>
        /// One attempt: cuts the cross line with sideAxis, keeps the first cut, and records its
        /// side relative to mainAxis and its distance from the station point. For example, station
        /// point (0,0) and cut (3,4) give a distance of 5.
        /// </summary>
        private SideAxisCutObject calculateSideAxisCutPoint(AxisObject mainAxis, AxisObject sideAxis, double stationValue, double distance)
        {
            List<EQPTAxisCutPoint> innerCutpointList = new List<EQPTAxisCutPoint>();
            double stat = 0.0;
            GeoTool.SideDef sideDef = default(GeoTool.SideDef);
            GeoLine shiftedLine = new GeoLine();
            GeoPoint shiftedPoint = new GeoPoint();

            bool check1 = mainAxis.InternalAxis.CreateLineAtStation(stationValue, distance, distance, ref shiftedLine, ref shiftedPoint);

            sideAxis.InternalAxis.GetCutpointsByLine(shiftedLine, ref innerCutpointList, shiftedPoint, true);
            if (innerCutpointList.Count > 0)
            {
                // The side found here is written onto the cut object, so readers see the side
                // relative to the main axis.
                mainAxis.InternalAxis.GetStationByPoint(innerCutpointList[0].CutPoint, out stat, out sideDef);
                double axisdistance2 = GeoTool.Get().CoordDistance2D(shiftedPoint.X, shiftedPoint.Y, innerCutpointList[0].CutPoint.X, innerCutpointList[0].CutPoint.Y);

                SideAxisCutObject sideAxisCutObject = new SideAxisCutObject(axisdistance2, innerCutpointList[0], sideAxis);
                sideAxisCutObject.CurrentCutPoint.OnSide = sideDef;
                return sideAxisCutObject;
            }
            return null;
        }
        /// <summary>
        /// Same retry rule as calculateSideAxisCutPoints, for a 3D line converted to a 2D polyline
        /// with arcs; the result keeps a reference to the line instead of an axis.
        /// </summary>
        public SideAxisCutObject calculateSideLineCutPoints(AxisObject mainAxis, CommonDataNamedLine sideLine, double stationValue, double distance, ref GeoPoint shiftedPoint)
        {
            EQPTAxisCutPoint outEQPTACP = null;
            double axisDist = 0;
            GeoLine shiftedLine = new GeoLine();
            GeoPoint stationPoint = new GeoPoint();
            GeoObjectPolyline sidePolyline = sideLine.CreateArcPolyline3D(1.0,0.02,false).Create2DPolyline();
            
            outEQPTACP = calculateSidePolylineCutPoint(mainAxis, sidePolyline, stationValue, distance, ref axisDist);
            if (outEQPTACP != null)
            {
                shiftedPoint = outEQPTACP.CutPoint;
                return new SideAxisCutObject(axisDist,outEQPTACP,sideLine);
            }
            outEQPTACP = calculateSidePolylineCutPoint(mainAxis, sidePolyline, stationValue + 0.001, distance, ref axisDist);
            if (outEQPTACP != null)
            {
                shiftedPoint = outEQPTACP.CutPoint;
                return new SideAxisCutObject(axisDist, outEQPTACP, sideLine);
            }
            outEQPTACP = calculateSidePolylineCutPoint(mainAxis, sidePolyline, stationValue - 0.001, distance, ref axisDist);
            if (outEQPTACP != null)
            {
                shiftedPoint = outEQPTACP.CutPoint;
                return new SideAxisCutObject(axisDist, outEQPTACP, sideLine);
            }
            bool check = mainAxis.InternalAxis.CreateLineAtStation(stationValue, distance, distance, ref shiftedLine, ref stationPoint);
            shiftedPoint = shiftedLine.EP;
            return null;
        }

        /// <summary>
        /// One attempt against a polyline: takes the cut closest to the station point, sets
        /// axisdistance to its 2D distance from the station point, and returns the cut with its
        /// station and side relative to mainAxis. axisdistance is unchanged on a miss.
        /// </summary>
        private EQPTAxisCutPoint calculateSidePolylineCutPoint(AxisObject mainAxis, GeoObjectPolyline sidePolyline, double stationValue, double distance, ref double axisdistance)
        {
            GeoPoint cutPoint = null;
            double stat = 0.0;
            GeoTool.SideDef sideDef = default(GeoTool.SideDef);
            GeoLine shiftedLine = new GeoLine();
            GeoPoint shiftedPoint = new GeoPoint();
            bool check1 = mainAxis.InternalAxis.CreateLineAtStation(stationValue, distance, distance, ref shiftedLine, ref shiftedPoint);
            cutPoint = baseModuleLineTool._Instance.GetClosestCutPoint(sidePolyline, shiftedLine, shiftedPoint);
            if (cutPoint != null)
            {
                bool test1 = mainAxis.InternalAxis.GetStationByPoint(cutPoint, out stat, out sideDef);
                axisdistance = GeoTool.Get().CoordDistance2D(shiftedPoint.X, shiftedPoint.Y, cutPoint.X, cutPoint.Y);

                return new EQPTAxisCutPoint()
                {
                    CutPoint = cutPoint,
                    Station = stat,
                    OnSide = sideDef
                };
            }
            return null;
        }

        /// <summary>
        /// Computes the point values of each station and then highlights the stations; the sequence
        /// is enumerated twice, so a lazily built sequence runs twice.
        /// </summary>
        public void DrawTempStations(AxisObject axis, IEnumerable<AxisCalculationStation> stations)
        {
            stations.ForEach(s => axis.CalculateStationPointValues(s));
            amModuleInterface._Instance.GC.HighlightObjects(stations.OfType<object>().ToList<object>(), false, false, true);
        }

        /// <summary>
        /// Lets the user pick an axis. It keeps prompting while selections are not axes and returns
        /// null when input ends without one; the context is closed in both cases.
        /// </summary>
        public AxisObject SelectAxis()
        {
            AxisObject axis = null;
            graphicInteractiveContext interact = amModuleInterface._Instance.GC.CreateInteractiveContext();
            interact.DisplayText("WÄHLEN SIE EINE ACHSE AUS: ");
            interact.AddSelectionByType(typeof(AxisObject));
            while (interact.SelectObject() == InputKind.InputSelect)
            {
                if (interact.SelectedObject is AxisObject)
                {
                    axis = (AxisObject)interact.SelectedObject;
                    break;
                }
            }

            interact.CloseContext();
            return axis;
        }

        /// <summary>
        /// Lets the user click a point and returns its station on currentAxis rounded to three
        /// decimals (123.4567 becomes 123.457), or NaN when input ends without a click.
        /// _draggingAxis is set first, so the drag preview shows the station under the cursor.
        /// </summary>
        public double SelectStationFree(AxisObject currentAxis, string userMessageText)
        {
                        
            double resultValue = double.NaN;
            _draggingAxis = currentAxis;

            graphicInteractiveContext interact = amModuleInterface._Instance.GC.CreateInteractiveContext();
            interact.AddSelectionByType(typeof(GeoPoint));
            interact.DisplayText(userMessageText);
            interact.SetDraggingFunction(CallDraggingMoveStation);
            GeoTool.SideDef sideDef = default(GeoTool.SideDef);
            while (interact.InputCoord(false) == InputKind.InputCoord)
            {


                try
                {                   
                    GeoPoint point = new GeoPoint(interact.SelectedCoordX, interact.SelectedCoordY);

                    currentAxis.InternalAxis.GetStationByPoint(
                        point,
                        out resultValue, out sideDef);

                    resultValue = Math.Round(resultValue, 3);
                }
                catch (Exception ex) { }

                // Only the first clicked coordinate is used.
                break;
            }
            interact.CloseContext();

            return resultValue;
        }

        /// <summary>
        /// Drag callback: projects the cursor at height 0 onto _draggingAxis and draws a temporary
        /// station marker there when the projection succeeds.
        /// </summary>
        public void CallDraggingMoveStation(graphicInteractiveContext.DraggingData dragging)
        {
          
            GeoPoint3D pt = new GeoPoint3D(dragging.World.X, dragging.World.Y, 0);
            double sTmp = 0.0;

            if (_draggingAxis != null && _draggingAxis.InternalAxis.GetStationByPoint(pt, out sTmp, false))
            {
                
                AxisCalculationStation tmpStation = new AxisCalculationStation(sTmp, IAxisStation.StationOrigins.Graphic);
                _draggingAxis.CalculateStationPointValues(tmpStation);

                bool result = tmpStation.drawObject(dragging.DGL);
            }
        }

        /// <summary>
        /// Lets the user pick an open 3D line. The selection filter rejects other objects, and the
        /// first accepted pick ends the prompt; returns null when input ends without one.
        /// </summary>
        public CommonDataNamedLine Select3DLine()
        {
            CommonDataNamedLine returnLine = null;
            graphicInteractiveContext interactiveContext = amModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            interactiveContext.AddSelectionByType(typeof(CommonDataNamedLine));
            interactiveContext.SetSelectionDelegate(check3DLineSelection);
            interactiveContext.DisplayText("WÄHLEN SIE EINE DREIDIMENSIONALE LINIE AUS");
            while (interactiveContext.SelectObject() == InputKind.InputSelect)
            {
                try
                {
                    returnLine = (CommonDataNamedLine)interactiveContext.SelectedObject;
                }
                catch (Exception ex) { }
                break;

            }
            {
                interactiveContext.CloseContext();
            }
            return returnLine;
        }

        /// <summary>
        /// Selection filter that accepts only CommonDataNamedLine objects that are not closed.
        /// </summary>
        private bool check3DLineSelection(object connectedObject)
        {
            if (connectedObject is CommonDataNamedLine)
            {
                if (((CommonDataNamedLine)connectedObject).IsClosed() == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Like createAxisBy3DLine, but it also attaches a gradient built from the line, adds the
        /// axis to Data's axis list and calculates its data. There is no catch: a non-integer
        /// axisID throws at int.Parse before the list is changed.
        /// </summary>
        public AxisObject CreateAxisBy3DLine(CommonDataNamedLine line3D, string axisID, string axisName, double stationOffset, string gradientName, string gradientDescription)
        {
            AxisObject axis = new AxisObject();

            axis.AxisName = axisName;
            axis.AxisID = axisID;
            axis.IntAxisID = int.Parse(axis.AxisID);
            axis.AidName = axis.AxisID + " " + axis.AxisName;
            axis.InternalAxis = new EQPTAxisDef();

            line3D.AddLineDataToAxis(axis.InternalAxis, stationOffset);
            AxisStation station;
            foreach (EQPTAxisStationDef axisStation in axis.InternalAxis.AxisStations)
            {
                station = new AxisStation();
                station.StationValue = axisStation.StationValue;
                station.RechtsValue = axisStation.RightValue;
                station.HochValue = axisStation.HeightValue;
                station.ParameterValue = 0.0;
                station.ArcValue = axisStation.Angle;
                station.RadiusValue = axisStation.Radius;

                axis.AddStation(station);
            }
            AxisGradient grad = new AxisGradient();
            grad.GradientName = gradientName;
            grad.GradientDescription = gradientDescription;
            axis.axisGradients.Add(grad);
            // The gradient gets the same station offset as the stations, so both use one chainage.
            axis.createGradient3DLine(grad, line3D, stationOffset, true);
            Data._Instance.listOfAxes.Add(axis);
            axis.calculateData();
            return axis;
        }



        /// <summary>
        /// Button and icon choices passed to showMessageBox.
        /// </summary>
        public enum mBoxButtons { OK, OKCancel, YesNo, YesNoCancel }
        public enum mBoxIcons { Information, Warning, Question }
    }

    


}
