/*
 * Turns a group of named lines into a dgm horizon through InterfaceModuleDGM by feeding them in as
 * 3D breaklines, with an optional outer hull as border. Callers first run iniData or
 * prepareBorders, which reset the state, and prepareBorders also extracts the hull through
 * TC_testGroup. createHorizon then builds the breakline list and creates the horizon. A shared
 * instance is exposed by _Instance, though the constructor stays public.
 */
using valtenia.VectorGeometry;
using torvaRel;
using caltaBex;
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using solsaBex;

using ixderen.LineDataFunctions;


namespace zendaZa
{
    public class TC_dgmCreationByLineGroup
    {
        private CommonDataLineGroupInternal localLinegroup;

        public CommonDataNamedLine outerHull;

        private List<GeoObjectPolyline3D> breaklines;

        private bool hasBorder = true;


        #region Singelton
        private static TC_dgmCreationByLineGroup _instance = new TC_dgmCreationByLineGroup();
        private static readonly object padlock = new object();
        /// <summary>
        /// The instance is created eagerly, and the locked null check only recreates it if the
        /// field were ever null.
        /// </summary>
        public static TC_dgmCreationByLineGroup _Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new TC_dgmCreationByLineGroup();
                    }
                    return _instance;
                }
            }
        }
        #endregion

        public TC_dgmCreationByLineGroup()
        { }

        private void createLineData()
        {
            List<CommonDataNamedLine> inner = getInnerList();

            

            if (outerHull != null)
            {
                GeoObjectPolyline3D poly3D = outerHull.CreateArcPolyline3D(5.0, 0.02, false);

                breaklines.Add(poly3D);
            }

            foreach (CommonDataNamedLine li in inner)
            {
                GeoObjectPolyline3D poly3D = li.CreateArcPolyline3D(5.0, 0.02, false);

                breaklines.Add(poly3D);
            }
        }

        public bool prepareBorders(List<CommonDataNamedLine> lineList, out string mssg)
        {
            CommonDataLineGroupInternal cdlg = new CommonDataLineGroupInternal();
            cdlg.Name = "Untitled";
            cdlg.LineList = lineList;
            return prepareBorders(cdlg, out mssg);
        }
        public bool prepareBorders(CommonDataLineGroupInternal lineGroupSelected, out string mssg)
        {
            mssg = "";
            bool boolOut = true;

            iniData(lineGroupSelected, true);
            hasBorder = true;
            // extractBorder writes the hull into outerHull. On failure, hasBorder is cleared so
            // the horizon is built without a border, and mssg carries the reason.
            if (!TC_testGroup._Instance.extractBorder(localLinegroup, ref outerHull, true, out mssg))
            {
                hasBorder = false;
                boolOut = false;
            }

            return boolOut;
        }

        public isl_interface_dgmHorizon createHorizon(string name, bool addToProject)
        {
            // createLineData appends to breaklines, so iniData must run between two horizons or
            // the lines are added twice. Before any iniData call, breaklines and localLinegroup
            // are null.
            createLineData();

            return InterfaceModuleDGM._Instance.IF_CreateNewDgmByPolylines3D(name, breaklines, addToProject, hasBorder);
        }

        /// <summary>
        /// To Create a new DGM from a Linelist
        /// </summary>
        /// <param name="lineList"></param>
        public void iniData(List<CommonDataNamedLine> lineList)
        {
            CommonDataLineGroupInternal cdlg = new CommonDataLineGroupInternal();
            cdlg.Name = "Untitled";
            cdlg.LineList = lineList;
            iniData(cdlg, true);

        }

        public void iniData(CommonDataLineGroupInternal lineGroupSelected, bool setHasBorder = true)
        {
            if (breaklines == null) { breaklines = new List<GeoObjectPolyline3D>(); }
            else { breaklines.Clear(); }

            outerHull = null;
            hasBorder = setHasBorder;
            localLinegroup = lineGroupSelected;
        }

        private List<CommonDataNamedLine> getInnerList()
        {
            List<CommonDataNamedLine> inderOut = new List<CommonDataNamedLine>();
            foreach (CommonDataNamedLine li in localLinegroup.LineList)
            {
                // With outerHull null, every line counts as inner; otherwise the hull is skipped,
                // because createLineData has already added it first.
                if (!li.Equals(outerHull)) { inderOut.Add(li); }

            }
            return inderOut;
        }

    }
}
