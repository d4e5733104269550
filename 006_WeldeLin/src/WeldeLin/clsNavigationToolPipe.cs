/*
 * Keeps one shared, static selection of pipes, manholes and connectors that the rest of the
 * program reads as the active object filter, and lets the user step through the selected pipes one
 * at a time. Pipes are added with AddPipeToFilter, which also pulls in their end manholes by a
 * rule chosen by the filter type and can pull in their linked connectors. ResetFilter fills all
 * three sets with every object held by WeldeLin.Get(), and HasFilterData treats that full state,
 * or a fully empty one, as having no filter. actCounter links GetRefreshedCurrentPipe to
 * getNextPipe and getPreviousPipe, so the first must run before stepping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using DevExpress.XtraEditors;
using System.Drawing;
using braleVex;
namespace WeldeLin
{
    public static class clsNavigationToolPipe
    {   
        #region Fields
        //refers to the current object in filterList
        private static Int32 actCounter = 0;
        //every pipe defined by the user through the filter dialog
        private static List<GarvotorHaltung> ListPipeFiltered = new List<GarvotorHaltung>();
        //every Schacht belonging to one of  these pipes ( or just 
        //manually added)
        private static Dictionary<string, GarvotorSchacht> dictManholeFilter = new Dictionary<string, GarvotorSchacht>();
        /// <summary>
        /// Connectors are kept in a list, so unlike the manhole dictionary the same connector can
        /// be added more than once.
        /// </summary>
        private static List<GarvotorHausanschluss> locListCon = new List<GarvotorHausanschluss>();
        #endregion Fields

        #region Properties
        public static string currentAZ = "";

        /// <summary>
        /// AsReadOnly wraps the live list, so a collection fetched earlier follows Clear and Add
        /// but not ResetFilter, which assigns a new list.
        /// </summary>
        public static ReadOnlyCollection<GarvotorHaltung> FilterListPipe
        {
            get
            {
                return ListPipeFiltered.AsReadOnly();
            }
        }
        /// <summary>
        /// ToList copies the dictionary values, so each call returns a snapshot that later filter
        /// changes do not alter.
        /// </summary>
        public static ReadOnlyCollection<GarvotorSchacht> FilterListManhole
        {
            get
            {
                return dictManholeFilter.Values.ToList().AsReadOnly();
            }
        }
        public static ReadOnlyCollection<GarvotorHausanschluss> FilterListConn
        {
            get
            {
                return locListCon.AsReadOnly();
            }
        }
        /// <summary>
        /// Counts filtered pipes whose ListeQuerungen has at least one entry, so a pipe with three
        /// entries adds only 1.
        /// </summary>
        public static Int32 crossingCounter
        {
            get
            {
                Int32 locCounter = 0;
                foreach (GarvotorHaltung h in ListPipeFiltered)
                {
                    if (h.ListeQuerungen.Count > 0)
                    {
                        locCounter++;
                    }
                }
                return locCounter;
            }
        }
        public static String FilteredPipesDescription
        {
            get
            {
                return ListPipeFiltered.Count.ToString() + " Haltungen";
            }
        }
        public static String FilteredManholesDescription
        {
            get
            {
                return dictManholeFilter.Count.ToString() + " Schächte";
            }
        }
        public static String FilteredConnectorsDescription
        {
            get
            {
                return locListCon.Count.ToString() + " Anschlussleitungen";
            }
        }
        #endregion Properties

        #region Methoden
        /// <summary>
        /// Lookup goes by manhole Nummer, the same key addManholeToFilterDictonary uses.
        /// </summary>
        public static Boolean isManholeFiltered(String manholeNumber)
        {
            if (dictManholeFilter.ContainsKey(manholeNumber))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Linear scan over the filtered pipes, so its cost grows with the size of the filter.
        /// </summary>
        public static Boolean isPipeFiltered(GarvotorHaltung h)
        {
            foreach (GarvotorHaltung innerH in ListPipeFiltered)
            {
                // Membership uses Equals on the pipe, so the result depends on how GarvotorHaltung
                // defines equality.
                if (h.Equals(innerH))
                {
                    return true;
                }
            }
            return false;
        }
        public static Boolean isConnFiltered(GarvotorHausanschluss hA)
        {
            foreach (GarvotorHausanschluss innerHA in locListCon)
            {
                if (hA.Equals(innerHA))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Empties the pipe and manhole filters together; connectors are cleared only when
        /// syncConnectors is true, so connectors added by hand can survive a pipe refresh.
        /// actCounter is not reset here.
        /// </summary>
        public static void RefreshPipeFilter(Boolean syncConnectors)
        {
            if (ListPipeFiltered == null)
            {
                ListPipeFiltered = new List<GarvotorHaltung>();
            }
            else
            {
                ListPipeFiltered.Clear();
            }

            ClearManholeFilter();

            if (syncConnectors)
            {
                ClearConnFilter();
            }
        }

        /// <summary>
        /// The pipe is appended without a duplicate check; its manholes go through the dictionary,
        /// which drops repeats by Nummer.
        /// </summary>
        public static void AddPipeToFilter(GarvotorHaltung h, Boolean addConnectors, ObjectFilterTypes fType)
        {
            ListPipeFiltered.Add(h);
            if (fType == ObjectFilterTypes.manuell || fType == ObjectFilterTypes.manuell)
            {
                // For a manual filter both end manholes are always added.
                addManholeToFilterDictonary(h.Manhole1);
                addManholeToFilterDictonary(h.Manhole2);
            }
            else if (fType == ObjectFilterTypes.az)
            {
                // For the az filter a manhole is added only when its own cLink.Azid is empty.
                if (h.Manhole1.cLink.Azid == String.Empty)
                {
                    addManholeToFilterDictonary(h.Manhole1);
                }
                if (h.Manhole2.cLink.Azid == String.Empty)
                {
                    addManholeToFilterDictonary(h.Manhole2);
                }
            }
            else
            {
                // Any other filter type adds a manhole only when IsReadyButNotCalculated returns
                // true for it.
                if (h.Manhole1.IsReadyButNotCalculated())
                {
                    addManholeToFilterDictonary(h.Manhole1);
                }
                if (h.Manhole2.IsReadyButNotCalculated())
                {
                    addManholeToFilterDictonary(h.Manhole2);
                }
            }
            //conditionally take the connector from the pipe
            if (addConnectors)
            {
                // Linked connectors are appended as they are, so a connector shared by two added
                // pipes ends up in the list twice.
                foreach (GarvotorHausanschluss hA in h.linkedConnectors)
                {
                    locListCon.Add(hA);
                }
            }
        }

        public static void AddSingleConnector(GarvotorHausanschluss connector)
        {
            locListCon.Add(connector);
        }

        #region Schacht Filter Operations
        public static void ClearManholeFilter()
        {
            dictManholeFilter.Clear();
        }
        #endregion Schacht Filter Operations

        #region Conn Filter Operations
        public static void ClearConnFilter()
        {
            locListCon.Clear();
        }
        #endregion Conn Filter Operations

        #region Dictionary Operations
        /// <summary>
        /// Adds the manhole only when its Nummer is not yet a key, so Add cannot throw on a second
        /// call for the same Nummer.
        /// </summary>
        public static void addManholeToFilterDictonary(GarvotorSchacht locManh)
        {
            if (!dictManholeFilter.ContainsKey(locManh.Nummer))
            {
                dictManholeFilter.Add(locManh.Nummer, locManh);
            }
        }
        public static void addConnToFilter(GarvotorHausanschluss locCon)
        {
            locListCon.Add(locCon);
        }
        #endregion Dictionary Operations

        /// <summary>
        /// Checks pipes, then manholes, then connectors, and returns true at the first object whose
        /// cLink.Azid is not empty.
        /// </summary>
        public static Boolean containsObjectsWithAZ()
        {
            foreach (GarvotorHaltung h in ListPipeFiltered)
            {
                if (h.cLink.Azid != String.Empty)
                {
                    return true;
                }
            }
            foreach (GarvotorSchacht sN in dictManholeFilter.Values)
            {
                if (sN.cLink.Azid != String.Empty)
                {
                    return true;
                }
            }
            foreach (GarvotorHausanschluss hA in locListCon)
            {
                if (hA.cLink.Azid != String.Empty)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With no real filter, ResetFilter refills all sets with every object before the buttons
        /// switch back to their default state.
        /// </summary>
        public static void TestForFilter(SimpleButton butObjFilter, SimpleButton butDelFilter)
        {
            //button caption adjust 
            if (clsNavigationToolPipe.HasFilterData())
            {
                butObjFilter.Text = "Letzte Filter speichern";
                butObjFilter.ForeColor = Color.Magenta;
                butDelFilter.Enabled = true;
            }
            else
            {
                ResetFilter();
                butObjFilter.Text = "Objektfilter";
                butObjFilter.ForeColor = Color.Black;
                butDelFilter.Enabled = false;
            }
        }
        /// <summary>
        /// Returns false both when every set holds as many objects as WeldeLin.Get() has in total
        /// and when all three are empty. Only counts are compared, so 10 connector entries that
        /// include duplicates still match a total of 10 connectors.
        /// </summary>
        public static Boolean HasFilterData()
        {
            if (clsNavigationToolPipe.AllManholesChecked() && clsNavigationToolPipe.AllPipesChecked() && clsNavigationToolPipe.AllConnectorsChecked())
            {
                return false;
            }
            else if (dictManholeFilter.Count == 0 && ListPipeFiltered.Count == 0 && locListCon.Count == 0)
            {
                return false;
            }
            return true;
        }
        public static Boolean AllPipesChecked()
        {
            if (ListPipeFiltered.Count == WeldeLin.Get().dictPipes.Count)
            {
                return true;
            }
            return false;
        }
        public static Boolean AllManholesChecked()
        {
            if (dictManholeFilter.Count == WeldeLin.Get().dictManholes.Count)
            {
                return true;
            }
            return false;
        }
        public static Boolean AllConnectorsChecked()
        {
            if (locListCon.Count == WeldeLin.Get().dictConnectors.Count)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Unlike HasFilterData, a full selection counts here: any non-empty set returns true.
        /// </summary>
        public static Boolean HasExportData()
        {
            if (dictManholeFilter.Count > 0 || ListPipeFiltered.Count > 0 || locListCon.Count > 0)
            {
                return true;
            }
            return false;
        }
        public static Boolean HasPipeData()
        {
            if (ListPipeFiltered.Count > 0)
            {
                return true;
            }
            return false;
        }
        public static Boolean HasManholeData()
        {
            if (dictManholeFilter.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pipes and connectors get new lists copied from the dictionaries, while the manhole
        /// dictionary is cleared and refilled in place. Add is safe here only if no two manholes
        /// share a Nummer.
        /// </summary>
        public static void ResetFilter()
        {
            ListPipeFiltered = WeldeLin.Get().dictPipes.Values.ToList();
            dictManholeFilter.Clear(); 
            foreach (GarvotorSchacht sN in WeldeLin.Get().dictManholes.Values)
            {
                dictManholeFilter.Add(sN.Nummer, sN);
            }
            locListCon = WeldeLin.Get().dictConnectors.Values.ToList();
        }


        //Methods for single pipe selection 
        public static GarvotorHaltung GetRefreshedCurrentPipe(GarvotorHaltung actPipe)
        {
            // Sets actCounter to the index of actPipe so that later next and previous steps start
            // from it. If actPipe is not found, the counter falls back to 0 and the first pipe is
            // returned. For pipes [A,B,C] and actPipe B, it returns B with actCounter at 1.
            actCounter = 0;
            if (ListPipeFiltered.Count == 0) return null;
            foreach (GarvotorHaltung locH in ListPipeFiltered)
            {
                if (locH.Equals(actPipe))
                {
                    return locH;
                }
                actCounter++;
            }
            actCounter = 0;
            return ListPipeFiltered[0];
        }
        /// <summary>
        /// Stops at the end of the list: with 3 pipes and actCounter 2, it returns the last pipe
        /// and leaves the counter unchanged. On an empty list Last throws, so callers need a
        /// non-empty filter.
        /// </summary>
        public static GarvotorHaltung getNextPipe()
        {
            if (actCounter < ListPipeFiltered.Count - 1)
            {
                actCounter += 1;
                return ListPipeFiltered[actCounter];
            }
            return ListPipeFiltered.Last();
        }
        /// <summary>
        /// Stops at the start: at actCounter 0 it returns the first pipe again. An empty list makes
        /// the index access throw.
        /// </summary>
        public static GarvotorHaltung getPreviousPipe()
        {
            if (actCounter > 0)
            {
                actCounter -= 1;
                return ListPipeFiltered[actCounter];
            }
            return ListPipeFiltered[0];
        }
        #endregion Methoden
    }
}
