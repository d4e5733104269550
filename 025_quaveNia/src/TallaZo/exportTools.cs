/*
 * Computes the horizon geometry of every internal station of the dynamic cross profile and passes
 * it to file exports, a data table and PDF reports. exportTools is a lazily created singleton
 * whose shared geometryResults list is refilled by calculateGeometry; most public exports call
 * that first, while fillDataTable only reads whatever the last calculation or setGeomResults left
 * behind. GARVOTOR_ProfileObject is a base for profile points and macros. It holds a name, ID,
 * sort index, active flag, error list and the station ranges in which the object applies, and it
 * rejects ranges that touch or overlap existing ones. componentMacroConnector pairs a profile
 * macro with the name of a reference point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RalleVia;
using DevExpress.Data;
using System.Data;
using WelvaNix;



namespace TallaZo
{
    public sealed class exportTools
    {

       
        /// <summary>
        /// Created on first access of _Instance, without locking.
        /// </summary>
        private static exportTools instance = null;
        /// <summary>
        /// Shared result store: calculateGeometry clears and refills it, and setGeomResults
        /// replaces it.
        /// </summary>
        private List<stationGeomResults> geometryResults = new List<stationGeomResults>();

        private exportTools()
        {

        }
        public static exportTools _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new exportTools();

                }
                return instance;

            }
        }
        /// <summary>
        /// Stores the caller's list itself, not a copy, so a later calculateGeometry clears that
        /// caller's list as well.
        /// </summary>
        public void setGeomResults(List<stationGeomResults> geomResults)
        {
            geometryResults = geomResults;
        }



        #region private Methoden

        /// <summary>
        /// Each station is made active and recalculated before its active horizons are read,
        /// because those horizons reflect the active station. When the loop ends, the profile stays
        /// on the last station in the list. The horizon objects are stored exactly as the profile
        /// returns them.
        /// </summary>
        private void calculateGeometry()
        {
            stationGeomResults geoRes = null;
            geometryResults.Clear();
            foreach (double station in dynamicCrossProfile._Instance.getInternalStationList())
            {
                dynamicCrossProfile._Instance.setActiveStationAndCalculate(station);
                geoRes = new stationGeomResults();
                geoRes.station = station;
                foreach (GARVOTOR_Horizon horiz in dynamicCrossProfile._Instance._ListOfActiveHorizons.Values)
                {
                    geoRes.horiznList.Add(horiz);
                }
                this.geometryResults.Add(geoRes);

            }
        }



        #endregion



        #region public Methode
        /// <summary>
        /// Recalculates all stations, then overwrites filePath with the header block, including
        /// "Ber=" followed by the number of stations. If any station holds a horizon with
        /// KZtoExport, the writer is closed and false is returned. Otherwise the file keeps only
        /// the header and true is returned.
        /// </summary>
        public bool exportWirth(string filePath, int KZtoExport, string headerText, out String mssg)
        {
            mssg = "";
            this.calculateGeometry();
            // The append flag is false, so any existing file is replaced; text is encoded with
            // code page ibm850.
            StreamWriter sw = new StreamWriter(filePath, false, System.Text.Encoding.GetEncoding("ibm850"));
            sw.WriteLine(headerText);
            sw.WriteLine("0");
            sw.WriteLine("1");
            sw.WriteLine("Ber=" + this.geometryResults.Count.ToString());
            sw.WriteLine("0");
            sw.WriteLine("0");

            foreach (stationGeomResults geoRes in geometryResults)
            {
                foreach (GARVOTOR_Horizon horiz in geoRes.horiznList)
                {
                    if (horiz._HorizonKZ == KZtoExport)
                    {
                        // The writer is closed before the early return so the file handle is
                        // released.
                        sw.Close();
                        // wenn es an der station solhe KZ gibt, muss der Abbruch kommen
                        mssg = "Der Horizont KZ = " + mssg;
                        return false;
                    }

                }

            }

            sw.Close();
            return true;
        }

        /// <summary>
        /// Sets counter to the point count of the first horizon found with KZtoExport, or leaves it
        /// at -1 when none exists; it returns true in every case.
        /// </summary>
        private bool testWirthData(int KZtoExport, out int counter)
        {
            counter = -1;
            foreach (stationGeomResults geoRes in geometryResults)
            {
                foreach (GARVOTOR_Horizon horiz in geoRes.horiznList)
                {
                    if (horiz._HorizonKZ == KZtoExport)
                    {
                        if (counter == -1)
                        {
                            counter = horiz._ListOfHorizonPointsSortet.Count;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Recalculates the geometry, then hands every station result, the chosen horizons and
        /// today's short date string to the PDF tool.
        /// </summary>
        public void printPointList(List<GARVOTOR_Horizon> horizonList)
        {
            this.calculateGeometry();

            RalleVia.pdfTools.createPDF(new printPointList(this.geometryResults, horizonList, DateTime.Now.ToShortDateString()), "PrintPointList", false, true);

        }

        /// <summary>
        /// Adds nine columns, so pass a table that does not have them yet, because DataTable
        /// rejects duplicate column names. It writes one row for each sorted point of every horizon
        /// with kzDB, at every station. The row values are set by column index, so the indices
        /// follow the order in which the columns were added. Without addRelativValues, columns 1
        /// and 3 stay DBNull.
        /// </summary>
        public void fillDataTable(ref DataTable dtPoints, int kzDB, bool addRelativValues = false)
        {
            DataRow dr;
            DataColumn dtRowStation = dtPoints.Columns.Add("Station", typeof(double));
            DataColumn dtRowWidth = dtPoints.Columns.Add("absDiffRel", typeof(double));
            DataColumn dtRowSlope = dtPoints.Columns.Add("LatticeRotationAngle", typeof(String));
            DataColumn dtRowDeltaZ = dtPoints.Columns.Add("heightDiff", typeof(String));
            DataColumn dtRowY = dtPoints.Columns.Add("Distance", typeof(double));
            DataColumn dtRowZ = dtPoints.Columns.Add("XAxis", typeof(double));
            DataColumn dtRowName = dtPoints.Columns.Add("Identifier", typeof(String));
            DataColumn dtRowSlopeUsed = dtPoints.Columns.Add("LatticeRotationSlope", typeof(Boolean));
            dtPoints.Columns.Add("ArrayType", typeof(String));

            for (int i = 0; i < geometryResults.Count; i++)
            {
                foreach (GARVOTOR_Horizon h in geometryResults[i].horiznList)
                {
                    if (h._HorizonKZ == kzDB)
                    {
                        foreach (GARVOTOR_HorizonPoint hp in h._ListOfHorizonPointsSortet)
                        {
                            dr = dtPoints.NewRow();
                            dr[0] = geometryResults[i].station;
                            dr[2] = hp.slope;
                            dr[4] = hp.y;
                            dr[5] = hp.z;
                            dr[6] = hp.name;
                            dr[7] = hp.hasSolpe;
                            // The side is chosen by the sign of y: y = -3.5 gives LeftArray, and y
                            // = 0 or more gives RightArray.
                            dr[8] = hp.y < 0 ? "LeftArray" : "RightArray";
                            if (addRelativValues)
                            {
                                dr[1] = hp.width;
                                dr[3] = hp.deltaZ;
                            }

                            dtPoints.Rows.Add(dr);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Recalculates the geometry, fills a table for kzDB without relative values, and creates
        /// the PDF only when rows exist. The company name and address come from the Firma
        /// singleton, planID is empty, and true is returned either way.
        /// </summary>
        public bool printDeckenbuch(String description, String comment , List<String> pointsToPrint, int kzDB, String referencePointName,  out String mssg)
        {
            mssg = "";
            this.calculateGeometry();
            string planID = "";
            DataTable dtPoints = new DataTable();
            fillDataTable(ref dtPoints, kzDB);

            if (dtPoints.Rows.Count > 0)
            {
                RalleVia.pdfTools.createPDF(new PrintPavement(dtPoints, referencePointName, 1, "Deckenbuch Fahrbahn", description, comment, planID
                       , Firma._Instance._Adresse._Name
                       , Firma._Instance._Adresse._Strasse + " - " + Firma._Instance._Adresse._Ort, pointsToPrint), "Deckenbuch", false, true);
            }
            return true;
        }


        /// <summary>
        /// Recalculates the geometry for all stations, then loops over each station, each requested
        /// KZ and each horizon, reading the horizon KZ. It returns true with an empty message.
        /// </summary>
        public bool exportDA66(string filePath, List<int> KZsToExport, out String mssg)
        {
            mssg = "";
            this.calculateGeometry();

            foreach (stationGeomResults geoRes in geometryResults)
            {
                foreach (int KZtoExport in KZsToExport)
                {
                    foreach (GARVOTOR_Horizon horiz in geoRes.horiznList)
                    {
                        int akt_kz = horiz._HorizonKZ;
                    }
                }
            }

            return true;
        }
        #endregion
    }
    /// <summary>
    /// Snapshot of one station: its value and the horizons that were active there.
    /// </summary>
    public class stationGeomResults
    {
        public double station;
        public List<GARVOTOR_Horizon> horiznList = new List<GARVOTOR_Horizon>();
    }
    public class componentMacroConnector
    {
        #region private Felder
        zendeRa.garvotorProfileMacro componentMacro;
        String refPointName = "";
        #endregion
        #region public Properties
        public string _RefPointName { get => refPointName; set => refPointName = value; }
        public zendeRa.garvotorProfileMacro _ComponentMacro { get => componentMacro; set => componentMacro = value; }
        #endregion

    }
    /// <summary>
    /// Sorts by _SortIndex. The station ranges decide at which stations the object applies, and an
    /// empty range list means it applies everywhere.
    /// </summary>
    public class GARVOTOR_ProfileObject : IComparable<GARVOTOR_ProfileObject>
    {
        #region protected Felder
        protected String objectName;
        #endregion
        #region private Felder
        int ID = -1;
        int sortIndex = -1;
        Boolean objectIsActiv = true;
        List<GARVOTOR_errorMessage> listOfErrors = new List<GARVOTOR_errorMessage>();
        List<GARVOTOR_PointStationRange> listOfPointStationRanges = new List<GARVOTOR_PointStationRange>();
        #endregion
        #region public Properties
        /// <summary>
        /// These attributes control how a property grid shows each member: the display name, the
        /// category, read-only state and visibility.
        /// </summary>
        [System.ComponentModel.Description("Name der Konstruktion")]
        [System.ComponentModel.Category("Punktdaten")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.DisplayName("Name")]
        [System.ComponentModel.Browsable(true)]
        public string _Name { get => objectName; set => objectName = value; }
        
        [System.ComponentModel.DisplayName("ID")]
        [System.ComponentModel.Description("ID der Konstruktion")]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Punktdaten")]
        public int _ID { get => ID; set => ID = value; }

        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("Punktdaten")]
        [System.ComponentModel.DisplayName("Sortierung")]
        [System.ComponentModel.Description("Sortierreihenfolge")]
        public int _SortIndex { get => sortIndex; set => sortIndex = value; }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Description("Liste der Fehler")]
        [System.ComponentModel.Category("Punktdaten")]
        [System.ComponentModel.DisplayName("Fehlerliste")]
        public List<GARVOTOR_errorMessage> _ListOfErrors { get => listOfErrors; set => listOfErrors = value; }
        
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("Fehlerstatus")]
        [System.ComponentModel.Category("Punktdaten")]
        [System.ComponentModel.Description("Globale Stationsbereiche, in denen der Punkt gültig ist")]
        public List<GARVOTOR_PointStationRange> _ListOfPointStationRanges { get => listOfPointStationRanges; set => listOfPointStationRanges = value; }
        
        [System.ComponentModel.ReadOnly(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("aktiv")]
        [System.ComponentModel.Category("Punktdaten")]
        [System.ComponentModel.Description("zeigt an, ob der Punkt oder das Makro in der aktuellen Station aktiv ist ")]
        public Boolean _ObjectIsActiv { get => objectIsActiv; set => objectIsActiv = value; }

        
        #endregion


        public GARVOTOR_ProfileObject()
        {
        }


        #region public Functions
        /// <summary>
        /// Compares sortIndex only; objects that were never given an index keep -1 and sort first.
        /// </summary>
        public int CompareTo(GARVOTOR_ProfileObject otherObject)
        {
            int retVal = 0;
            if (this.sortIndex < otherObject.sortIndex)
            {
                retVal = -1;
            }
            else if (this.sortIndex > otherObject.sortIndex)
            {
                retVal = 1;
            }
            return retVal;
        }
        #endregion

        /// <summary>
        /// The bool from List.Remove, which is false when the range is not in the list, is ignored;
        /// false is returned only when Remove throws.
        /// </summary>
        public Boolean removePointStationRange(GARVOTOR_PointStationRange rangeToRemove)
        {
            try
            {
                Boolean removed = listOfPointStationRanges.Remove(rangeToRemove);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a new range and rejects it with a message on any overlap. For example, with
        /// 100–200 already present, 150–250 is refused while 250–300 is accepted. An accepted range
        /// is added and the list is sorted again.
        /// </summary>
        public bool addPointStationRange(double startStation, double endStation, out String msgText)
        {
            msgText = "";
            GARVOTOR_PointStationRange psr = new GARVOTOR_PointStationRange();
            psr.startStation = startStation;
            psr.endStation = endStation;
            if (this.isPointStationRangeOverlapping(psr, out msgText))
            {
                return false;
            }
            listOfPointStationRanges.Add(psr);
            // Sorting relies on the comparison defined by GARVOTOR_PointStationRange.
            listOfPointStationRanges.Sort();
            return true;
        }

        /// <summary>
        /// Adds and sorts without the overlap test, so the caller must make sure the range fits.
        /// </summary>
        internal void addPointStationRange(GARVOTOR_PointStationRange newStation)
        {
            listOfPointStationRanges.Add(newStation);
            listOfPointStationRanges.Sort();
        }

        /// <summary>
        /// Checks the new range against every existing range and does not stop at the first hit.
        /// Shared endpoints count as overlap: with 100–200 present, 200–300 is refused. The second
        /// test is a general interval-intersection test, so an enclosing range such as 50–250 is
        /// also caught. A message from the first test is replaced by the message of the next range
        /// that matches it.
        /// </summary>
        private Boolean isPointStationRangeOverlapping(GARVOTOR_PointStationRange newStation, out String msgText)
        {
            Boolean overlapping = false;
            msgText = "";
            foreach (GARVOTOR_PointStationRange psr in this.listOfPointStationRanges)
            {
                // Skipping the same instance lets editPointStationRange test a range that is
                // already in the list without colliding with itself.
                if (ReferenceEquals(psr, newStation))
                {
                    continue;
                }
                //neuer Start ist innerhalb der alten Stationen
                if (newStation.startStation >= psr.startStation)
                {
                    if (newStation.startStation <= psr.endStation)
                    {
                        msgText = "Die neue Startstation = " + String.Format("{0:0.000}", newStation.startStation) + " ist innerhalb der vorhandenen Stationsbereichsdefinition! " +
                            "vorhanden : start = " + String.Format("{0:0.000}", psr.startStation) + " und Ende = " + String.Format("{0:0.000}", psr.endStation);
                        overlapping = true;
                    }
                }
                //neues Ende ist innerhalb der alten Stationen
                if (newStation.endStation >= psr.startStation)
                {
                    if (newStation.startStation <= psr.endStation)
                    {
                        if (msgText != "")
                        {
                            msgText = msgText + "\n";
                        }
                        msgText = msgText + "Die neue Endstation = " + String.Format("{0:0.000}", newStation.endStation) + " ist innerhalb der vorhandenen Stationsbereichsdefinition! " +
                            "vorhanden : start = " + String.Format("{0:0.000}", psr.startStation) + " und Ende = " + String.Format("{0:0.000}", psr.endStation);
                        overlapping = true;
                    }
                }

            }
            return overlapping;
        }

        /// <summary>
        /// With no ranges, the object is active at every station; otherwise the station must lie
        /// inside some range, with both bounds included.
        /// </summary>
        protected bool isPointActive(double station)
        {
            if (listOfPointStationRanges.Count==0)
            {
                return true;
            }
            foreach (GARVOTOR_PointStationRange psr in this.listOfPointStationRanges)
            {
                if (station >= psr.startStation && station <= psr.endStation)
                {
                    return true;
                }
              
            }
            return false;
        }

        /// <summary>
        /// The range is changed in place before testing; on overlap its previous values are restored.
        /// A range already in the list is not compared with itself.
        /// </summary>
        public Boolean editPointStationRange(double startStation, double endStation, GARVOTOR_PointStationRange editStationRange, out String msgText)
        {
            msgText = "";
            double oldStart = editStationRange.startStation;
            double oldEnd = editStationRange.endStation;
           editStationRange.startStation = startStation;
            editStationRange.endStation = endStation;

            if (this.isPointStationRangeOverlapping(editStationRange, out msgText))
            {
                editStationRange.startStation = oldStart;
                editStationRange.endStation = oldEnd;
                return false;
            }
   
            // Sorted again because the edited start may have moved the range ahead of or behind
            // its neighbours.
            listOfPointStationRanges.Sort();
            return true;
        }

        /// <summary>
        /// The base version reports success; derived objects override it to compute themselves at a
        /// station.
        /// </summary>
        public virtual Boolean calculate(double station)
        {
            return true;
        }
        /// <summary>
        /// Records the error at the profile's currently active station.
        /// </summary>
        public void addError(String message)
        {
            this.addError(dynamicCrossProfile._Instance._ActiveStation, message, "","");
        }
        public void addError(double station, String message)
        {
            this.addError(station, message, "", "");
        }
        /// <summary>
        /// Records the error under this object's name as pointName and appends it to the error
        /// list.
        /// </summary>
        public void addError(double station, String message, String macroName, String description)
        {
            GARVOTOR_errorMessage ep = new GARVOTOR_errorMessage();
            ep.station = station;
            ep.message = message;
            ep.pointName = this.objectName;
            ep.macroName = macroName;
            ep.description = description;
            listOfErrors.Add(ep);

        }



    }
}
