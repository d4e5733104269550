/*
 * Holds small data types for pipes and their pits, plus the lookup, drawing and terrain-model
 * steps that use them. Several comparable holders (profilePoint, pipeSort, segmentSort,
 * pitWidthStation) each order by a single double, so List.Sort sorts them ascending by station or
 * distance. pitWidthList keeps pitWidthStation entries sorted through addStation. Its width lookup
 * depends on that order, and its drawing step snapshots the list and asks a pipeAxis for a cross
 * line at each station. clsPitUnion joins a main section with optional further pits into
 * break-line containers and hands them to the DGM interface. pitUnionListContainer keeps all
 * unions in one static list shared by every caller.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraLayout;
using System.Data;
using System.Linq;
using Newtonsoft.Json;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using solvino;
using GeometrieManager;
using zendaZa;
using zendaZa.Interactive;
using solvino.CalleVia;
using fennoNor;
using torviVik;
using System.Security.Principal;
using solsaBex;
using lorlaZa;
using DevExpress.XtraTab;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace WeldeLin
{
    public partial class GarvotorHaltung
    {
        /// <summary>
        /// Each member has an explicit value, so the integer each name maps to stays fixed if
        /// members are reordered.
        /// </summary>
        private enum VerticalAlignment
        {
            Top = 0,
            None = 1,
            Bottom = 2,
        }

        /// <summary>
        /// Separates the two manhole ends from the pipe itself; the values are fixed explicitly
        /// like those above.
        /// </summary>
        private enum pitLocation
        {
            manhole1 = 0,
            manhole2 = 1,
            pipe = 2,
        }
    }

    /// <summary>
    /// Pairs a 3D point with its station along an axis; both properties are settable and nothing is
    /// validated.
    /// </summary>
    public class StationedPoint
    {
        public StationedPoint(GeoPoint3D point, double station)
        {
            Point3D = point;
            Station = station;
        }

        public GeoPoint3D Point3D { get; set; }
        public double Station { get; set; }
    }

    /// <summary>
    /// Pairs a height value with the house connection it was taken for; both fields are public and
    /// can be reassigned.
    /// </summary>
    public class heightAtStation
    {
        public double oldHeight;

        public GarvotorHausanschluss conn;

        public heightAtStation(double height, GarvotorHausanschluss hA)
        {
            oldHeight = height;
            conn = hA;
        }
    }


    public class horizonLink
    {
        public isl_interface_dgmHorizon hor;
        /// <summary>
        /// The constructor does not set this, so it stays Guid.Empty unless a caller assigns it.
        /// </summary>
        public Guid horID = Guid.Empty;
        public string description = "";

        public horizonLink(isl_interface_dgmHorizon eHor, string soilLayerDefName)
        {
            hor = eHor;
            description = soilLayerDefName;
        }

        public override string ToString()
        {
            // hor must not be null here, or this call throws a NullReferenceException.
            return hor.IF_GetDisplayName() + " " + description;
        }
    }


    public class profilePoint : IComparable<profilePoint>
    {
        public double station;
        public double elevation;

        public profilePoint(double stat, double Elevation)
        {
            station = stat;
            elevation = Elevation;
        }


        /// <summary>
        /// Orders by station alone, and elevation is ignored. Two points with exactly equal
        /// stations compare as 0, so List.Sort, which is not stable, may place them in either
        /// order.
        /// </summary>
        public int CompareTo(profilePoint otherPoint)
        {
            int ergebnis = 0;
            if (station < otherPoint.station)
            {
                ergebnis = -1;
            }
            else if (station > otherPoint.station)
            {
                ergebnis = 1;
            }

            return ergebnis;
        }



    }

    public class pipeSort : IComparable<pipeSort>
    {
        public double distance;
        public GarvotorHaltung pipe;
        public pipeSort(GarvotorHaltung p, double d)
        {
            distance = d;
            pipe = p;
        }


        /// <summary>
        /// Ascending by distance, so after Sort the nearest pipe is first. A NaN distance fails
        /// both tests and compares as 0 against any other entry.
        /// </summary>
        public int CompareTo(pipeSort otherPipe)
        {
            int ergebnis = 0;
            if (distance < otherPipe.distance)
            {
                ergebnis = -1;
            }
            else if (distance > otherPipe.distance)
            {
                ergebnis = 1;
            }
            return ergebnis;
        }


    }

    public class segmentSort : IComparable<segmentSort>
    {
        public double distance;
        public GeoLine line;
        public segmentSort(GeoLine extLine, double d)
        {
            distance = d;
            line = extLine;
        }

        /// <summary>
        /// Same ascending-by-distance rule as pipeSort, applied to line segments.
        /// </summary>
        public int CompareTo(segmentSort otherObject)
        {
            int ergebnis = 0;
            if (distance < otherObject.distance)
            {
                ergebnis = -1;
            }
            else if (distance > otherObject.distance)
            {
                ergebnis = 1;
            }
            return ergebnis;
        }
    }


    /// <summary>
    /// Lookup table for station/width pairs in steps along the gutter
    /// </summary>
    public class pitWidthList
    {
        /// <summary>
        /// Scratch copy rebuilt by createStationList before each draw; it is created on first use
        /// and cleared on later calls.
        /// </summary>
        private List<pitWidthStation> tempStatList;
        /// <summary>
        /// Set once by the constructor.
        /// </summary>
        private GarvotorHaltung myPipe;

        /// <summary>
        /// station list, sorted by station
        /// </summary>
        private List<pitWidthStation> locStatList = new List<pitWidthStation>();


        public pitWidthList(GarvotorHaltung parentPipe)
        {
            myPipe = parentPipe;
        }

        /// <summary>
        /// Returns the live list, not a copy. Entries added through it skip addStation's duplicate
        /// check and re-sort, which getWidthsAtStation relies on.
        /// </summary>
        public List<pitWidthStation> LocStatList
        {
            get
            {
                return locStatList;
            }
        }

        /// <summary>
        /// Same live list as LocStatList, exposed under a second name.
        /// </summary>
        public List<pitWidthStation> StationList
        {
            get
            {
                return locStatList;
            }
        }

        /// <summary>
        /// Returns the index the item had before removal, or -1 if it was absent. pitWidthStation
        /// does not override Equals, so the match is by reference.
        /// </summary>
        public int delStation(pitWidthStation delObject)
        {
            int lastObjectIndex = locStatList.IndexOf(delObject);
            bool success = locStatList.Remove(delObject);
            return lastObjectIndex;
        }

        /// <summary>
        /// Rejects a station within 0.001 of an existing one; for example, 12.0004 is refused when
        /// 12.000 is present. Each successful add re-sorts, which keeps the list ascending by
        /// station.
        /// </summary>
        public bool addStation(pitWidthStation newObject)
        {
            foreach (pitWidthStation stat in locStatList)
            {
                if (Math.Abs(stat.Station - newObject.Station) < 0.001)
                {
                    return false; // ist schon vorhanden
                }
            }
            locStatList.Add(newObject);
            locStatList.Sort();
            return true;
        }

        /// <summary>
        /// Step lookup with no interpolation: it returns the widths of the last station at or
        /// before the query. Example with stations 0 (1.0/1.2), 10 (1.5/1.5) and 20 (2.0/2.0): a
        /// query of 5 gives 1.0/1.2, 25 gives 2.0/2.0, and -1 returns false with both widths 0.
        /// </summary>
        public bool getWidthsAtStation(double station, out double leftW, out double rightW)
        {
            leftW = 0;
            rightW = 0;
            if (locStatList.Count == 0)
            {
                return false;
            }

            // A single entry applies only from its own station onward; a query before it falls
            // through to false.
            if (locStatList.Count == 1)
            {
                if (station >= locStatList[0].Station)
                {
                    leftW = locStatList[0].LeftWidth;
                    rightW = locStatList[0].RightWidth;
                    return true;
                }
            }
            else
            {
                // Queries at or past the last station are handled first, so the loop below only
                // has to cover the gaps between neighbouring entries.
                if (station >= locStatList.Last().Station)
                {
                    leftW = locStatList.Last().LeftWidth;
                    rightW = locStatList.Last().RightWidth;
                    return true;
                }

                // Stops at Count - 2 so that i + 1 is always a valid index.
                for (int i = 0; i < locStatList.Count - 1; i++)
                {
                    // The tolerance catches a query just below a station. In the example above,
                    // 9.9995 returns station 10's 1.5/1.5 instead of station 0's widths.
                    if (Math.Abs(locStatList[i].Station - station) < 0.001)
                    {
                        leftW = locStatList[i].LeftWidth;
                        rightW = locStatList[i].RightWidth;
                        return true;
                    }

                    // Strictly between entry i and entry i + 1, so entry i's widths apply.
                    if (locStatList[i].Station < station)
                    {
                        if (locStatList[i + 1].Station > station)
                        {
                            leftW = locStatList[i].LeftWidth;
                            rightW = locStatList[i].RightWidth;
                            return true;
                        }
                    }
                }
            }
            // Reached when the query lies before the first station.
            return false;
        }

        /// <summary>
        /// Linear interpolation between two station/width pairs. For stat1 = 0, w1 = 1, stat2 = 10,
        /// w2 = 2 and stationNew = 5, the result is 1 + 0.1 × 5 = 1.5. If stat1 equals stat2, the
        /// double division yields infinity or NaN.
        /// </summary>
        private double interpolWidth(double stationNew, double stat1, double w1, double stat2, double w2)
        {
            return w1 + (((w2 - w1) / (stat2 - stat1)) * (stationNew - stat1));
        }

        /// <summary>
        /// Copies references, not the pitWidthStation objects, because they are class instances.
        /// Only the list itself is separate, so drawing iterates a snapshot even if locStatList
        /// changes.
        /// </summary>
        private void createStationList(GarvotorHaltung locPipe)
        {
            if (tempStatList == null)
            {
                tempStatList = new List<pitWidthStation>();
            }
            else
            {
                tempStatList.Clear();
            }
            foreach (pitWidthStation stat in locStatList)
            {
                pitWidthStation newStat = stat;
                tempStatList.Add(newStat);
            }
        }


        public void clearList()
        {
            locStatList.Clear();
        }



        /// <summary>
        /// draw a station line with its station text
        /// </summary>
        private void drawStationLine(localDisplayList GL, GeoLine gl, string stat)
        {
            // Station lines are drawn in red, and the colour is reset to black afterwards so later
            // entries in the display list are not drawn red.
            GL.AddColorDef(Color.Red);
            GL.AddLine2D(gl, 0.001);

            GL.AddTextOnLine2D(stat, gl.SP, gl.EP, 0.4, 2, false, false, true, true);
            GL.AddColorDef(Color.Black);
        }


        /// <summary>
        /// Draws nothing when axis is null. Otherwise it asks the axis for a cross line at each
        /// stored station, using that entry's left and right widths and the pipe's start station.
        /// Null lines are skipped, and kink stations get a line computed but not drawn.
        /// </summary>
        public void drawMyDefLines(localDisplayList GL, GarvotorHaltung locPipe, pipeAxis axis)
        {
            if (axis == null)
            {
                return;
            }

            // Set once before the loop, so every station line shares the same border and fill
            // mode.
            GL.AddBorderFillModes(true, false);      // mit Borders, unsichtbar gefuellt


            // The loop below runs on this snapshot rather than on locStatList.
            createStationList(locPipe);

            GeoLine gl = null;
            foreach (pitWidthStation stat in tempStatList)
            {
                gl = axis.getLineAtStation(stat.Station, stat.LeftWidth, stat.RightWidth, locPipe.RohrAnfangStation, stat.IsKink);
                if (gl != null)
                {
                    if (stat.IsKink == false)
                    {
                        drawStationLine(GL, gl, stat.stationString);
                    }
                }
            }
        }
    }

    /// <summary>
    /// item in the station/width list
    /// </summary>
    public class pitWidthStation : IComparable<pitWidthStation>
    {
        private double station;
        private double leftWidth;
        private double rightWidth;
        private bool isKink;
        /// <summary>
        /// Exposed through the Decription property and shown first in ToString.
        /// </summary>
        private string decription = "";

        /// <summary>
        /// Only the description is set here; station and both widths start at 0 and IsKink starts
        /// false.
        /// </summary>
        public pitWidthStation(string descr)
        {
            decription = descr;
        }

        /// <summary>
        /// to sort my station/width list
        /// </summary>
        public int CompareTo(pitWidthStation otherStat)
        {
            // Ordering ignores widths and description, so addStation's Sort keeps the owning list
            // ascending by station only.
            int ergebnis = 0;
            if (station < otherStat.station)
            {
                ergebnis = -1;
            }
            else if (station > otherStat.station)
            {
                ergebnis = 1;
            }

            return ergebnis;
        }

        /// <summary>
        /// These attributes control how property grids show the field: its name, category, help
        /// text and whether it can be edited.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Erläuterung, in der Regel warum die Breitenänderung erfolgt")]
        [Category("Graben")]
        [DisplayName("Beschreibung")]
        public string Decription
        {
            get
            {
                return decription;
            }
            set
            {
                decription = value;
            }
        }

        [Description("Station der Grabenänderung")]
        [ReadOnly(false)]
        [Category("Graben")]
        [Browsable(true)]
        [DisplayName("Station")]
        public double Station
        {
            get
            {
                return station;
            }
            // Changing Station after the item is in a pitWidthList does not re-sort that list;
            // only addStation sorts.
            set
            {
                station = value;
            }
        }

        [Description("Breite des Grabens linke Seite")]
        [ReadOnly(false)]
        [Category("Graben")]
        [Browsable(true)]
        [DisplayName("Breite links")]
        public double LeftWidth
        {
            get
            {
                return leftWidth;
            }
            set
            {
                leftWidth = value;
            }
        }

        [Description("Breite des Grabens rechte Seite")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Graben")]
        [DisplayName("Breite rechts")]
        public double RightWidth
        {
            get
            {
                return rightWidth;
            }
            set
            {
                rightWidth = value;
            }
        }

        /// <summary>
        /// Hidden from property grids. saveMe does not write it, and createCopy does not copy it.
        /// </summary>
        [Browsable(false)]
        [Description("Knick ja/nei")]
        [Category("Graben")]
        public bool IsKink
        {
            get
            {
                return isKink;
            }
            set
            {
                isKink = value;
            }
        }

        /// <summary>
        /// create a dublicate of this pitWidth Station item
        /// </summary>
        public pitWidthStation createCopy()
        {
            // Copies description, station and both widths. IsKink is not carried over, so the copy
            // starts as a non-kink station.
            return new pitWidthStation(decription) { station = station, leftWidth = leftWidth, rightWidth = rightWidth, decription = decription };
        }


        /// <summary>
        /// Parses with the current culture's double.TryParse and returns null at the first failure.
        /// Whether "12,5" or "12.5" is accepted depends on that culture. A successful result has
        /// IsKink false.
        /// </summary>
        public static pitWidthStation createByText(string descr, string station, string wLeft, string wRight)
        {
            double res = 0;
            pitWidthStation newStat = new pitWidthStation(descr);
            // station
            if (double.TryParse(station, out res) == false)
            {
                return null;
            }
            newStat.station = res;
            // width left side
            if (double.TryParse(wLeft, out res) == false)
            {
                return null;
            }
            newStat.leftWidth = res;
            // width right side
            if (double.TryParse(wRight, out res) == false)
            {
                return null;
            }
            newStat.rightWidth = res;
            return newStat;
        }

        public override string ToString()
        {
            return decription + " " + stationString;
        }

        /// <summary>
        /// get a station formatted as a string
        /// </summary>
        public string stationString
        {
            get
            {
                // "n3" gives three decimals with group separators of the current culture; for
                // example, 1234.5 becomes "1,234.500" under en-US.
                return string.Format("{0:n3}", station);
            }
        }


        /// <summary>
        /// Each call appends a new row, so saving the same item twice produces two rows. The table
        /// must already contain the named columns, or the indexer throws.
        /// </summary>
        public void saveMe(DataTable dtPitWidth, string pipeNumber)
        {
            DataRow dr = dtPitWidth.NewRow();
            dr[TableNames.partPitWidth.pipeNr] = pipeNumber;
            dr[TableNames.partPitWidth.description] = decription;
            dr[TableNames.partSectionProfile.stat] = station;
            dr[TableNames.partPitWidth.leftWidth] = leftWidth;
            dr[TableNames.partPitWidth.rightWidth] = rightWidth;
            dtPitWidth.Rows.Add(dr);
        }
    }



    /// <summary>
    /// container for gutter definition
    /// </summary>
    public class pitDefinition
    {
        private double startStation;
        private double endStation;
        /// <summary>
        /// Starts as Guid.Empty; neither constructor nor textInputValues sets it.
        /// </summary>
        public Guid sectionID = Guid.Empty; // section
        private string decription = "";

        public pitDefinition()
        {
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Bezeichnung")]
        [Category("Graben")]
        [DisplayName("Bezeichnung")]
        public string Decription
        {
            get
            {
                return decription;
            }
            set
            {
                decription = value;
            }
        }

        [Description("Beginn des Grabenabschnittes")]
        [ReadOnly(false)]
        [Category("Graben")]
        [Browsable(true)]
        [DisplayName("von Station")]
        public double StartStation
        {
            get
            {
                return startStation;
            }
            set
            {
                startStation = value;
            }
        }

        [Description("Ende des Grabenabschnittes")]
        [ReadOnly(false)]
        [Category("Graben")]
        [Browsable(true)]
        [DisplayName("nach Station")]
        public double EndStation
        {
            get
            {
                return endStation;
            }
            set
            {
                endStation = value;
            }
        }

        /// <summary>
        /// create a duplicate of this pit definition
        /// </summary>
        public pitDefinition createCopy()
        {
            // Copies all four fields, including sectionID.
            return new pitDefinition() { sectionID = sectionID, decription = decription, startStation = startStation, endStation = endStation };
        }


        /// <summary>
        /// Returns null if either text fails to parse. It does not check that start is less than or
        /// equal to end, and description and sectionID keep their defaults.
        /// </summary>
        public static pitDefinition textInputValues(string startSt, string endSt)
        {
            double res = 0;
            pitDefinition newObj = new pitDefinition();
            if (double.TryParse(startSt, out res) == false)
            {
                return null;
            }
            newObj.StartStation = res;

            if (double.TryParse(endSt, out res) == false)
            {
                return null;
            }
            newObj.EndStation = res;

            return newObj;
        }

        public override string ToString()
        {
            // Shows only the description and the start station, with three decimals.
            return decription + " " + string.Format("{0:n3}", startStation);
        }

    }

    public class clsPitUnion
    {
        private ISL_SectionProfile mainSection;
        private double startStation;
        private double endStation;
        /// <summary>
        /// Holds the further pits joined to the main section. calcHorizon only uses the first
        /// entry.
        /// </summary>
        private List<isl_interface_PipePit> otherPitList = new List<isl_interface_PipePit>();

        public clsPitUnion(ISL_SectionProfile firstSection, double start, double end)
        {
            mainSection = firstSection;
            startStation = start;
            endStation = end;
        }

        public override string ToString()
        {
            // addOther never stores null, but the OtherPitList setter can supply a list that
            // contains null, hence the extra check before the first entry is used.
            if (otherPitList.Count > 0)
            {
                if (otherPitList[0] != null)
                {
                    return mainSection.ToString() + " -> " + otherPitList[0].ToString();
                }
            }
            return mainSection.ToString();
        }


        [Browsable(false)]
        public ISL_SectionProfile MainSection
        {
            get { return mainSection; }
            set { mainSection = value; }
        }

        [Browsable(false)]
        public double StartStation
        {
            get { return startStation; }
            set { startStation = value; }
        }

        [Browsable(false)]
        public double EndStation
        {
            get { return endStation; }
            set { endStation = value; }
        }

        [Browsable(false)]
        public List<isl_interface_PipePit> OtherPitList
        {
            get { return otherPitList; }
            set { otherPitList = value; }
        }

        /// <summary>
        /// Null arguments are ignored, so a union can hold just its main section.
        /// </summary>
        public void addOther(isl_interface_PipePit otherPitObject)
        {
            if (otherPitObject != null)
            {
                otherPitList.Add(otherPitObject);
            }
        }

        /// <summary>
        /// Builds the main section's break-line container first. When at least one other pit
        /// exists, it also builds the first pit's container and tests the two against each other. A
        /// failed test shows the message and returns false without creating a terrain model.
        /// Otherwise it derives the common outline and passes all containers to the DGM interface,
        /// returning true.
        /// </summary>
        public bool calcHorizon()
        {
            // Passed to the main section's createPitPlanum; it stays true only when no other pit
            // is joined.
            bool onlyTwoParts = true;

            if (otherPitList.Count > 0)
            {
                onlyTwoParts = false;
            }

            //Erstellung der Planumcontainer
            List<pitBreakLineContainer> listOfContainers = new List<pitBreakLineContainer>();
            // big list to connect

            pitBreakLineContainer blcMain = mainSection.createPitPlanum(onlyTwoParts, 0);
            listOfContainers.Add(blcMain); // first part

            pitBreakLineContainer blc;
            GeoTool.SideDef sideDone;
            string sFehler;
            GeoObjectPolyline gopCommonPart = null;

            //müssen noch Grabenabschnitte abgearbeitet werden?
            if (otherPitList.Count > 0)
            {
                // Only index 0 is used, so further entries in otherPitList add no containers.
                blc = otherPitList[0].createPitPlanum(false, 0);
                listOfContainers.Add(blc); //Originale Breaklines aus dem Graben

                // sideDone is filled by this test and then passed to getCorrespondingRange below.
                if (clsPipePitTools.testBreaklines(blcMain, blc, out sideDone, out sFehler) == false)
                {
                    DialogResult dlres = garvotorMessageBox.ShowMessage(sFehler, "Achtung", null);
                    return false;
                }

                {
                    //1. Untersuchung der Endflächen, schneiden sie sich?
                    correspondingRange res = clsPipePitTools.getCorrespondingRange(blcMain, blc, sideDone, out gopCommonPart, out sFehler);
                }
            }
            else
            {
                // Without other pits, the outline comes from the main container's break lines
                // alone.
                gopCommonPart = clsPipePitTools.getHullByBreaklines(blcMain);
            }

            // The model name is "Graben " plus this union's ToString, for example "Graben Main ->
            // Other" when a second pit is present.
            InterfaceModuleDGM._Instance.IF_CreateNewDgmByPitContainer("Graben " + ToString(), listOfContainers, gopCommonPart, true);
            return true;
        }


    }

    public static class pitUnionListContainer
    {
        /// <summary>
        /// Static, so one list is shared by all callers for as long as the process runs.
        /// </summary>
        private static List<clsPitUnion> pitUnionList = new List<clsPitUnion>();

        public static List<clsPitUnion> PitUnionList
        {
            get { return pitUnionList; }
        }

        /// <summary>
        /// A null secondSection is dropped by addOther, which leaves the new union with only its
        /// main section.
        /// </summary>
        public static void addPitUnionSewer(ISL_SectionProfile mainSection, double start, double end, isl_interface_PipePit secondSection)
        {
            clsPitUnion pitUnion = new clsPitUnion(mainSection, start, end);
            pitUnion.addOther(secondSection);
            pitUnionList.Add(pitUnion);
        }


        /// <summary>
        /// Returns true whether or not the union was in the list, because Remove's result is
        /// discarded. It returns false only if Remove throws.
        /// </summary>
        public static bool deletePitUnion(clsPitUnion unionToDel)
        {
            try
            {
                bool deleteSucessful = pitUnionList.Remove(unionToDel);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Der Station und Änderung der Eckpunkte ders entsprechenden Abschnittes
    /// </summary>
    public class QuantityObjAtStationRegion
    {
        /// <summary>
        /// Public and seeded with the start item by the constructor, so it holds at least one entry
        /// unless a caller removes it.
        /// </summary>
        public List<quantityObjAtStation> StationList = new List<quantityObjAtStation>();

        public QuantityObjAtStationRegion(quantityObjAtStation start)
        {
            StationList.Add(start);
        }
    }
}
