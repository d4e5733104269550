/*
 * Collects cross-section plot input and settings in one object and hands it to a PlotEasyQP
 * instance for drawing. Callers build the data in strict order, because every Add method attaches
 * to the most recently added row or surface. InitForExternalCall first creates the tables and the
 * surface store. Each AddStation is then followed by its AddHorizon and AddSurface calls, each
 * AddHorizon by its AddPoint calls, and each AddSurface by its AddSurfacePoint calls. CallPlot
 * then gives this object to the plotter, builds one horizon group per distinct used horizon name
 * and starts plotting. The remaining classes hold horizon groups, surfaces and their outline
 * points.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace EQPPLT
{
    /// <summary>
    /// Diese Klasse ist nur eine Hülle, um von extern auf die Oberfläche zugreifen zu können
    /// </summary>
    public class PlotDataIF
    {
        /// <summary>
        /// The single plotter instance owned by this wrapper; CallPlot passes this object to it,
        /// and LoadHorizonGroups asks it which horizons are used.
        /// </summary>
        private PlotEasyQP eqpplot = new PlotEasyQP();

        public string AxisID = "";

        public List<string> UseHorizons = new List<string>();

        public List<string> UseStations = new List<string>();

        /// <summary>
        /// LoadHorizonGroups fills this together with HorizonGroups, so both lists hold the same
        /// HorizonGroupData objects, and changing a group's flag through one list shows in the
        /// other.
        /// </summary>
        public List<HorizonGroupData> OriginalHorizonGroups = new List<HorizonGroupData>();

        public List<HorizonGroupData> HorizonGroups = new List<HorizonGroupData>();

        public bool SortStationView = true;

        public string DrawScaleX = "";

        public string DrawScaleY = "";

        /// <summary>
        /// InitForExternalCall creates this with the tables Horizonte, Stationen, StationenName,
        /// Stationierung and Positionen; the Add methods and LoadHorizonGroups need it to be set.
        /// </summary>
        public System.Data.DataSet DataSetEQP = null;
        public System.Data.DataSet DataSetCFG = null;
        /// <summary>
        /// Holds the surfaces added by AddSurface; AddSurfacePoint always appends to its last
        /// surface.
        /// </summary>
        public EQPPLTData SurfaceData = null;

        public string OptionProjectPath = "";
        public string OptionProjectName = "";

        public string OptionAxisName = "";

        public string PROPactProjectName = "";

        public string PROPactSelectedAxisName = "";

        public string PROPHeightDef = "";

        public string PROPReferenceHorizon = "";

        public string PROPFromWidth = "";

        public string PROPToWidth = "";

        public bool PROPDrawVerticalLines = true;

        public bool PROPDrawHorizonLabels = true;

        public bool PROPDrawPageNumbers = true;

        public bool PROPDrawAxisnameInStamp = true;

        public bool PROPDrawDateInStamp = true;

        public string PROPProjectPath = "";

        public double PROPVerticalLineWidth = 0.1;

        public double PROPMeaningTextSize = 5;

        public double PROPMeaningNumberTextSize = 3;

        public double PROPMeaningColumnWidth = 0;
        public double PROPMeaningColumnWidthCalculated = 0;
        public double PROPNameColumnWidthCalculated = 0;
        public int PROPColorValuesY = 0;
        /// <summary>
        /// Taken once when this object is constructed, not at the time of plotting.
        /// </summary>
        public DateTime PROPPrintingDate = DateTime.Today;

        public int PROPStartPageNumber = 1;
        /// <summary>
        /// Erstellt aus den verwendeten Horizonten die Horizontgruppen.
        /// </summary>
        public void LoadHorizonGroups()
        {
            string horizonte = "";
            // Sorting by HorizonName puts equal names next to each other, so comparing each row
            // with the previous name is enough to skip duplicates. For rows B, A, B the view
            // yields A, B, B, and only groups A and B are built.
            DataView v = new DataView(DataSetEQP.Tables["Horizonte"]);
            v.Sort = "HorizonName";

            string aktname = "";

            // Both lists are cleared first so that repeated calls rebuild the groups instead of
            // appending to them.
            HorizonGroups.Clear();
            OriginalHorizonGroups.Clear();

            foreach (System.Data.DataRowView r in v)
            {
                horizonte = r["HorizonName"].ToString();
                if (horizonte.CompareTo(aktname) != 0)
                {
                    // Only names the plotter reports as used get a group, and each new group
                    // starts with that single horizon.
                    if (eqpplot.IsUsedHorizon(horizonte))
                    {
                        HorizonGroupData d = new HorizonGroupData();
                        d.Horizonte.Add(horizonte);

                        OriginalHorizonGroups.Add(d);
                    }
                }
                // Updated for every row, used or not, so an unused name is also checked only once.
                aktname = horizonte;
            }

            if (OriginalHorizonGroups.Count > 0)
            {
                // AddRange copies the references, not the group objects.
                HorizonGroups.AddRange(OriginalHorizonGroups);
            }
        }

        public void CallPlot()
        {
            // SetData gives the plotter this object before LoadHorizonGroups asks it about used
            // horizons; PlotData runs last, once both group lists are rebuilt.
            eqpplot.SetData(this);
            LoadSettings();
            LoadHorizonGroups();

            eqpplot.PlotData(this);
        }

        public void LoadSettings()
        {

        }

        public void SaveSettings()
        {

        }
        /// <summary>
        /// Initialisierung nur für externen Aufruf
        /// </summary>
        public void InitForExternalCall()
        {
            // Each call replaces DataSetEQP and SurfaceData, discarding anything added before; the
            // column names here are the ones the Add methods write.
            DataSetEQP = new System.Data.DataSet();

            System.Data.DataTable t = new DataTable("Horizonte");
            DataColumn c1 = t.Columns.Add("StationHorizonName", typeof(string));
            DataColumn c2 = t.Columns.Add("StationName", typeof(string));
            DataColumn c3 = t.Columns.Add("HorizonName", typeof(string));
            DataColumn c4 = t.Columns.Add("HorizonKZ", typeof(string));
            DataColumn c5 = t.Columns.Add("HorizonColor", typeof(string));
            DataSetEQP.Tables.Add(t);

            System.Data.DataTable t2 = new DataTable("Stationen");
            DataColumn d1 = t2.Columns.Add("StationNumber", typeof(string));
            DataColumn d2 = t2.Columns.Add("StationName", typeof(string));
            DataSetEQP.Tables.Add(t2);

            System.Data.DataTable t3 = new DataTable("StationenName");
            DataColumn e1 = t3.Columns.Add("SurfaceAxis", typeof(string));
            DataSetEQP.Tables.Add(t3);

            System.Data.DataTable t4 = new DataTable("Stationierung");
            DataColumn f1 = t4.Columns.Add("StationHorizonName", typeof(string));
            DataColumn f2 = t4.Columns.Add("iStationHorizonY", typeof(double));
            DataColumn f3 = t4.Columns.Add("iStationHorizonZ", typeof(double));
            DataSetEQP.Tables.Add(t4);

            System.Data.DataTable t5 = new DataTable("Positionen");
            DataColumn g1 = t5.Columns.Add("Ordnungszahl", typeof(string));
            DataColumn g2 = t5.Columns.Add("Bedeutung", typeof(string));
            DataColumn g3 = t5.Columns.Add("BedeutungFarbe", typeof(string));
            DataSetEQP.Tables.Add(t5);

            SurfaceData = new EQPPLTData();

            // Default scales; callers may overwrite DrawScaleX and DrawScaleY after this call.
            DrawScaleX = "1:1000";
            DrawScaleY = "1:1000";
        }

        public void AddStation(string sname)
        {
            System.Data.DataTable t2 = DataSetEQP.Tables["Stationen"];
            System.Data.DataRow r2 = t2.NewRow();
            // StationNumber and StationName get the same value, and there is no duplicate check,
            // so adding a name twice creates two rows.
            r2["StationNumber"] = sname;
            r2["StationName"] = sname;

            t2.Rows.Add(r2);

        }
        public void AddHorizon(string hname)
        {
            // The overloads fall through to the four-argument form, with an empty code "" and
            // Color.Black as defaults.
            AddHorizon(hname, "");
        }

        public void AddHorizon(string hname, Color hcolor)
        {
            AddHorizon(hname, "", hcolor);
        }

        public void AddHorizon(string hname, string hkz)
        {
            AddHorizon(hname, hkz, Color.Black);
        }

        public void AddHorizon(string hname, string hkz, Color hcolor)
        {
            System.Data.DataTable t2 = DataSetEQP.Tables["Stationen"];
            // The horizon belongs to the last added station; with no station row, the index is -1
            // and the access throws.
            string sname = t2.Rows[t2.Rows.Count - 1]["StationName"].ToString();

            // Known colors are stored by name and all others as "custom" plus the signed ARGB
            // value. For example, Color.Red gives "Red", while Color.FromArgb(255, 255, 0, 0) is
            // not a known color and gives "custom-65536" (0xFFFF0000 read as int).
            string colorkey = "custom" + hcolor.ToArgb().ToString();
            if (hcolor.IsKnownColor)
            {
                colorkey = hcolor.ToKnownColor().ToString();
            }

            System.Data.DataTable t = DataSetEQP.Tables["Horizonte"];

            System.Data.DataRow r = t.NewRow();
            // The key joins horizon and station, for example "H1 - S3"; AddPoint copies it into
            // Stationierung rows to link each point to this horizon at this station.
            r["StationHorizonName"] = hname + " - " + sname;
            r["StationName"] = sname;
            r["HorizonName"] = hname;
            r["HorizonKZ"] = hkz;
            r["HorizonColor"] = colorkey;

            t.Rows.Add(r);
        }

        public void AddPoint(double yc, double zc)
        {
            System.Data.DataTable t = DataSetEQP.Tables["Horizonte"];
            System.Data.DataTable t2 = DataSetEQP.Tables["Stationierung"];

            System.Data.DataRow r2 = t2.NewRow();
            // The point belongs to the last added horizon row; without one, the index is -1 and
            // the access throws.
            r2["StationHorizonName"] = t.Rows[t.Rows.Count - 1]["StationHorizonName"].ToString();
            r2["iStationHorizonY"] = yc;
            r2["iStationHorizonZ"] = zc;

            t2.Rows.Add(r2);

        }

        public void AddSurface(string posordinal)
        {
            // The area defaults to 0.0.
            AddSurface(posordinal, 0.0);
        }

        public void AddSurface(string posordinal, double area)
        {
            System.Data.DataTable t2 = DataSetEQP.Tables["Stationen"];
            // The surface is tied to the name of the last added station, so AddStation must come
            // first.
            string sname = t2.Rows[t2.Rows.Count - 1]["StationName"].ToString();

            EQPPLTSurface p = new EQPPLTSurface();
            p.StationName = sname;
            p.PositionOrdinal = posordinal;
            p.SurfaceArea = area;
            SurfaceData.Add(p);
        }

        public void AddSurfacePoint(double xc, double yc)
        {
            // Appends to the last surface in SurfaceData; throws if no surface has been added yet.
            EQPPLTSurface aktsurface = SurfaceData.SurfaceList[SurfaceData.SurfaceList.Count - 1];
            EQPPLTSurfacePoint p = new EQPPLTSurfacePoint();
            p.XCoord = xc;
            p.YCoord = yc;
            aktsurface.PointList.Add(p);
        }

        public void AddPosition(string ordinal, string meaning, int color)
        {
            System.Data.DataTable t = DataSetEQP.Tables["Positionen"];
            System.Data.DataRow r = t.NewRow();
            r["Ordnungszahl"] = ordinal;
            r["Bedeutung"] = meaning;
            // The color is stored as "custom" plus the integer, the same form AddHorizon uses for
            // colors that are not known colors; for example, 255 gives "custom255".
            r["BedeutungFarbe"] = "custom" + color.ToString();

            t.Rows.Add(r);
        }
    }

    /// <summary>
    /// A set of horizon names drawn together, with a flag that selects whether values are drawn.
    /// </summary>
    public class HorizonGroupData : IComparable<HorizonGroupData>
    {
        public List<string> Horizonte = new List<string>();

        public bool FlagDrawValues = true;

        public HorizonGroupData()
        {
        }

        /// <summary>
        /// Interface-Implementierung zum Sortieren der Liste "List<HorizonGroupData>"
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(HorizonGroupData other)
        {
            // Groups sort by their first horizon name only; throws if either group has no horizon.
            return this.Horizonte[0].CompareTo(other.Horizonte[0]);
        }

        public string GetDescription()
        {
            string description = "";

            if (Horizonte.Count == 1)
            {
                description = "Horizonte";
            }
            else
            {
                description = "Horizonte";
            }

            // Names are joined with ", " after a leading space. For ["A","B"] with FlagDrawValues
            // true the result is "Horizonte A, B mit Werten"; an empty list gives "Horizonte mit
            // Werten" or "Horizonte ohne Werte".
            bool first = true;
            foreach (string h in Horizonte)
            {
                if (first)
                {
                    description += " " + h;
                    first = false;
                }
                else
                {
                    description += ", " + h;
                }
            }

            if (FlagDrawValues)
            {
                description += " mit Werten";
            }
            else
            {
                description += " ohne Werte";
            }

            return description;
        }
    }

    public class EQPPLTSurfacePoint : IComparable<EQPPLTSurfacePoint>
    {
        double xcoord = 0.0;
        double ycoord = 0.0;
        string pointname = "";

        public EQPPLTSurfacePoint()
        {
        }


        /// <summary>
        /// Orders points by XCoord alone, so points with equal X compare as 0 whatever their Y; a
        /// NaN X also compares as 0 against any value.
        /// </summary>
        public int CompareTo(EQPPLTSurfacePoint other)
        {
            if (this.XCoord > other.XCoord)
            {
                return 1;
            }
            else if (this.XCoord < other.XCoord)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        public string PointName
        {
            get { return pointname; }
            set { pointname = value; }
        }

        public double XCoord
        {
            get { return xcoord; }
            set { xcoord = value; }
        }

        public double YCoord
        {
            get { return ycoord; }
            set { ycoord = value; }
        }
    }

    /// <summary>
    /// One surface at a station, carrying its position ordinal, area and outline points.
    /// </summary>
    public class EQPPLTSurface
    {
        double surfaceArea = 0.0;
        double centerDistance = 0.0;
        string stationname = "";
        string positionOrdinal = "";
        List<EQPPLTSurfacePoint> pointList = new List<EQPPLTSurfacePoint>();

        public EQPPLTSurface()
        {
        }

        public string StationName
        {
            get { return stationname; }
            set { stationname = value; }
        }

        public double SurfaceArea
        {
            get { return surfaceArea; }
            set { surfaceArea = value; }
        }

        public string PositionOrdinal
        {
            get { return positionOrdinal; }
            set { positionOrdinal = value; }
        }

        public double CenterDistance
        {
            get { return centerDistance; }
            set { centerDistance = value; }
        }

        /// <summary>
        /// The setter replaces the whole list, so references held to the previous list no longer
        /// see points added later.
        /// </summary>
        public List<EQPPLTSurfacePoint> PointList
        {
            get { return pointList; }
            set { pointList = value; }
        }
    }

    public class EQPPLTData
    {
        string axisName = "";
        List<EQPPLTSurface> surfaceList = new List<EQPPLTSurface>();

        public EQPPLTData()
        {
        }
        public string AxisName
        {
            get { return axisName; }
            set { axisName = value; }
        }


        /// <summary>
        /// Only a getter exists, but the returned list itself can be modified; AddSurfacePoint
        /// reads its last element.
        /// </summary>
        public List<EQPPLTSurface> SurfaceList
        {
            get { return surfaceList; }
        }

        public void Add(EQPPLTSurface surface)
        {
            surfaceList.Add(surface);
        }

        public EQPPLTSurface GetByIndex(int index)
        {
            // Throws for indices outside 0 to Count-1.
            return surfaceList[index];
        }

        /// <summary>
        /// A linear search that returns the first surface whose StationName equals the argument, or
        /// null when none matches; when one station has several surfaces, only the first is found.
        /// </summary>
        public EQPPLTSurface GetSurfaceByStationName(string stationName)
        {
            EQPPLTSurface surface = null;
            foreach (EQPPLTSurface s in surfaceList)
            {
                if (s.StationName.CompareTo(stationName) == 0)
                {
                    surface = s;
                    break;
                }
            }
            return surface;
        }
    }
}
