/*
 * Collects plot input and print options in public fields and builds an in-memory DataSet of
 * stations, horizons, points and positions plus a surface list, so that code outside the plotting
 * module can supply data and start a plot through a private DataHelpers instance.
 * InitForExternalCall must run first, since it creates the tables and SurfaceData that every Add
 * method writes to. Each Add method attaches its row to the most recently added parent row:
 * horizons to the last station, points to the last horizon, surfaces to the last station and
 * surface points to the last surface. Callers must therefore add data in nested order. CallPlot
 * passes this instance to the helper, runs LoadSettings, rebuilds the horizon groups from the
 * Horizont table and then asks the helper to load the plot data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SharedGeometrieManager;
using ISSDatatransfer.PlotData;
using GlobalGeometrieManager;

namespace PrintSupport
{
    //Das ist ein interner Wrapper ( im Paradigma von Datentransferhuellen )fuer die DataHelpers-Klasse.
    //Der Zweck ist, die Funktion der Plotklasse auch extern ansteuern zu koennen
    public class PlotDataIF
    {
        /// <summary>
        /// Stays null until InitForExternalCall runs or a caller assigns it. LoadHorizonGroups and
        /// every Add method look up its tables by name, so they throw if it is still null.
        /// </summary>
        public DataSet DataSetEQP;
        public DataSet DataSetCFG;
        /// <summary>
        /// Like DataSetEQP, this is only created in InitForExternalCall. AddSurface and
        /// AddSurfacePoint depend on it.
        /// </summary>
        public EQPPLTData SurfaceData;
        public string AxisID;
        public System.Collections.Generic.List<string> UseHorizons; // Namen der zu plottenden Horizonte
        public System.Collections.Generic.List<string> UseStations; // IDs der zu plottenden Trassierungselemente
        public  System.Collections.Generic.List<HorizonGroupData> OriginalHorizonGroups; // Namen der zu plottenden Horizonte
        /// <summary>
        /// LoadHorizonGroups fills this list with the same group objects as OriginalHorizonGroups.
        /// A change to one group's Horizonte therefore shows in both lists.
        /// </summary>
        public System.Collections.Generic.List<HorizonGroupData> HorizonGroups; // Namen der zu plottenden Horizonte (Erweitertin um zusammengehoerende Horizonte z.B. Anlagengrenze RE -> Anlagengrenze UK)
        public bool SortStationView;
        public string DrawScaleX;
        public string DrawScaleY;
        public string OptionProjectPath;
        public string OptionProjectName;
        public string OptionAxisName;
        public string PROPactProjectName;
        public string PROPactSelectedAxisName;
        public string PROPHeightDef ;
        public string PROPReferenceHorizon;
        public string PROPFromWidth;
        public string PROPToWidth;
        public bool PROPDrawVerticalLines;
        public bool PROPDrawHorizonLabels;
        public bool PROPDrawPageNumbers;
        public bool PROPDrawAxisnameInStamp;
        public bool PROPDrawDateInStamp;
        public string PROPProjectPath;
        public double PROPVerticalLineWidth;
        public  double PROPMeaningColumnWidth;
        public  double PROPMeaningColumnWidthCalculated;
        public double PROPNameColumnWidthCalculated;
        public double PROPMeaningTextSize;
        public double PROPMeaningNumberTextSize;
        public DateTime PROPPrintingDate;
        public int PROPStartPageNumber;
        public int PROPColorValuesY;

        /// <summary>
        /// Created once per instance. CallPlot hands it this object as its data source.
        /// </summary>
        private DataPrinting.DataHelpers TheEQPPLTModule;

        /// <summary>
        /// DataSetEQP, DataSetCFG and SurfaceData stay null here. The width fields without an
        /// assignment start at 0.
        /// </summary>
        public PlotDataIF()
        {
            AxisID = "";
            UseHorizons = new System.Collections.Generic.List<string>();
            UseStations = new System.Collections.Generic.List<string>();
            OriginalHorizonGroups = new System.Collections.Generic.List<HorizonGroupData>();
            HorizonGroups = new System.Collections.Generic.List<HorizonGroupData>();
            SortStationView = true;
            DrawScaleX = "";
            DrawScaleY = "";
            OptionProjectPath = "";
            OptionProjectName = "";
            OptionAxisName = "";
            PROPactProjectName = "";
            PROPactSelectedAxisName = "";
            PROPHeightDef = "";
            PROPReferenceHorizon = "";
            PROPFromWidth = "";
            PROPToWidth = "";
            PROPDrawVerticalLines = true;
            PROPDrawHorizonLabels = true;
            PROPDrawPageNumbers = true;
            PROPDrawAxisnameInStamp = true;
            PROPDrawDateInStamp = true;
            PROPProjectPath = "";
            PROPVerticalLineWidth = 0.1;
            PROPMeaningTextSize = 5.0;
            PROPMeaningNumberTextSize = 3.0;
            PROPPrintingDate = DateTime.Today;
            PROPStartPageNumber = 1;
            TheEQPPLTModule = new DataPrinting.DataHelpers();
        }

        public void LoadHorizonGroups()
        {
            string prefix;

            // Both lists are cleared first, so calling this again does not add duplicate groups.
            HorizonGroups.Clear();
            OriginalHorizonGroups.Clear();
            DataView dv = new DataView(DataSetEQP.Tables["Horizont"]);
            // Sorting places equal names next to each other, so comparing with the previous name
            // is enough to skip repeats. For example, names B, A, B from two stations sort to A,
            // B, B, and at most one group is made for A and one for B.
            dv.Sort = "Horizontname";
            string lastprefix = "";
            foreach (DataRowView row in dv)
            {
                prefix = row["Horizontname"].ToString();
                // Only names for which the helper's HorizonLinkNameDefined returns true become
                // groups, and each group starts with that single name. lastprefix is updated even
                // for rejected names.
                if (prefix.CompareTo(lastprefix) != 0 && TheEQPPLTModule.HorizonLinkNameDefined(prefix))
                {
                    HorizonGroupData group = new HorizonGroupData();
                    group.Horizonte.Add(prefix);
                    OriginalHorizonGroups.Add(group);
                }
                lastprefix = prefix;
            }
            if (OriginalHorizonGroups.Count > 0)
            {
                HorizonGroups.AddRange(OriginalHorizonGroups);
            }
        }
        public void CallPlot()
        {
            // The helper receives the reference before the groups are rebuilt. LoadPlotData runs
            // last, after LoadHorizonGroups has filled HorizonGroups.
            TheEQPPLTModule.SetPlotData(this);
            LoadSettings();
            LoadHorizonGroups();
            TheEQPPLTModule.LoadPlotData(this);
        }

        public void LoadSettings()
        {

        }
        public void SaveSettings()
        {

        }
        public void InitForExternalCall()
        {
            DataTable FHorizontTable;
            DataTable FStationTable;
            DataTable FHorizonTable;
            DataTable FPunktTable;
            DataTable FPositionTable;

            // Replaces any earlier DataSetEQP, so all rows added before this call are dropped.
            DataSetEQP = new DataSet();
            FHorizontTable = new DataTable("Horizont");

            FHorizontTable.Columns.Add("Horizont_ID", typeof(string));
            FHorizontTable.Columns.Add("Station_ID", typeof(string));
            FHorizontTable.Columns.Add("Horizontname", typeof(string));
            FHorizontTable.Columns.Add("HMeaning", typeof(string));
            DataSetEQP.Tables.Add(FHorizontTable);

            FStationTable = new DataTable("Station");
            FStationTable.Columns.Add("Stationsname", typeof(string));
            FStationTable.Columns.Add("Station_ID", typeof(string));
            DataSetEQP.Tables.Add(FStationTable);

            FHorizonTable = new DataTable("Horizon");
            FHorizonTable.Columns.Add("Identifier", typeof(string));
            DataSetEQP.Tables.Add(FHorizonTable);

            FPunktTable = new DataTable("Punkt");
            FPunktTable.Columns.Add("Horizont_ID", typeof(string));
            FPunktTable.Columns.Add("Y", typeof(double));
            FPunktTable.Columns.Add("Z", typeof(double));
            DataSetEQP.Tables.Add(FPunktTable);

            FPositionTable = new DataTable("Position");
            FPositionTable.Columns.Add("Ordinal", typeof(string));
            FPositionTable.Columns.Add("PMeaning", typeof(string));
            FPositionTable.Columns.Add("PColor", typeof(string));
            DataSetEQP.Tables.Add(FPositionTable);

            // A fresh EQPPLTData instance, so surfaces added earlier are dropped too.
            SurfaceData = new EQPPLTData();
            // The scale strings are written with a comma as the decimal separator.
            DrawScaleX = "1000,0";
            DrawScaleY = "1000,0";
        }

        public void AddStation(string sname)
        {
            DataTable T = (DataTable)(DataSetEQP.Tables["Station"]);
            DataRow r = T.NewRow();
            r["Stationsname"] = sname;

            // The station name doubles as its ID, so two stations with the same name share one ID.
            r["Station_ID"] = sname;

            T.Rows.Add(r); 
        }

        public void AddHorizon(string hname)
        {
            DataTable StationTable = (DataTable)(DataSetEQP.Tables["Station"]);
            // Attaches the horizon to the last station row. If no station has been added yet,
            // indexing at Count - 1 throws.
            string stationid = StationTable.Rows[StationTable.Rows.Count - 1]["Station_ID"].ToString();

            DataTable HTable = (DataTable)(DataSetEQP.Tables["Horizont"]);
            DataRow r = HTable.NewRow();
            r["Horizontname"] = hname;
            r["Station_ID"] = stationid;
            // Builds the ID as name and station joined by an underscore, e.g. horizon "A" at
            // station "S1" gives "A_S1". Adding the same horizon twice at one station gives
            // duplicate IDs.
            r["Horizont_ID"] = hname + "_" + stationid;

            HTable.Rows.Add(r);
            
        }
        /// <summary>
        /// Same as the one-argument overload, but it also stores hkz in HMeaning, which the other
        /// overload leaves unset.
        /// </summary>
        public void AddHorizon(string hname, string hkz)
        {
            DataTable StationTable = (DataTable)(DataSetEQP.Tables["Station"]);
            string stationid = StationTable.Rows[StationTable.Rows.Count - 1]["Station_ID"].ToString();

            DataTable HTable = (DataTable)(DataSetEQP.Tables["Horizont"]);
            DataRow r = HTable.NewRow();
            r["Horizontname"] = hname;
            r["Horizont_ID"] = hname + "_" + stationid;
            r["Station_ID"] = stationid;
            r["HMeaning"] = hkz;

            HTable.Rows.Add(r);

        }

        public void AddPoint(double yc, double zc)
        {
            DataTable HTable = (DataTable)(DataSetEQP.Tables["Horizont"]);

            DataTable pTable = (DataTable)(DataSetEQP.Tables["Punkt"]);
            DataRow r = pTable.NewRow();
            // The point belongs to the most recently added horizon row. Without any horizon this
            // index throws.
            r["Horizont_ID"] = HTable.Rows[HTable.Rows.Count - 1]["Horizont_ID"].ToString();
            r["Y"] = yc;
            r["Z"] = zc;

            pTable.Rows.Add(r);
        }

        public void AddSurface(string posordinal)
        {
            // Defaults the surface area to 0.0.
            AddSurface(posordinal, 0.0D);
        }
        public void AddSurface(string posordinal, double area)
        {
            DataTable STable = (DataTable)(DataSetEQP.Tables["Station"]);
            // The surface is tagged with the last station's ID, not a separate name column.
            string statname = STable.Rows[STable.Rows.Count - 1]["Station_ID"].ToString();
            EQPPLTSurface surf = new EQPPLTSurface();

            surf.StationName = statname;
            surf.PositionOrdinal = posordinal;
            surf.SurfaceArea = area;
            SurfaceData.Add(surf);

        }
        public void AddSurfacePoint(double xc, double yc)
        {
            {
                // Points go to the most recently added surface. Calling this before any AddSurface
                // throws on the index.
                EQPPLTSurface surf = SurfaceData.SurfaceList[SurfaceData.SurfaceList.Count - 1];
                

                EQPPLTSurfacePoint p = new EQPPLTSurfacePoint();
                surf.PointList.Add(p);

                p.XCoord = xc;
                p.YCoord = yc;
            }

        }
        public void AddPosition(string ordinal, string meaning, int color)
        {
           DataTable HTable = (DataTable)(DataSetEQP.Tables["Position"]);
            DataRow r = HTable.NewRow();
            r["Ordinal"] = ordinal;
            // The color is written as "#" followed by its decimal digits, e.g. 255 becomes "#255",
            // not a hexadecimal value.
            r["PColor"] = "#" + color.ToString();
            r["PMeaning"] = meaning;

            HTable.Rows.Add(r);
        }

    }
}
