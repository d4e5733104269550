/*
 * Computes cross-section areas between pairs of horizons at a list of stations and builds running
 * volumes from one station to the next by averaging the areas at consecutive stations. The one
 * shared instance keeps the per-station results in areaList, the errors and trace messages, and a
 * scratch horizon that every complex area calculation reuses. At each station the shared
 * dynamicCrossProfile is moved to that station first. Then either pavement layer areas are cut
 * directly between layer horizons, or, when there are no pavement layers, a stack of layered areas
 * is built. Earthwork areas follow in both cases, each found by clipping an upper horizon to a
 * lower one, marking points as above, on or below it, inserting crossing points and splitting the
 * outline at points that lie on the lower horizon. Small carry-over objects hand each area type's
 * previous total area and running volume to the next station, and the results feed a polygon
 * export and a PDF report.
 */
using DevExpress.XtraSplashScreen;
using RalleVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TallaZo
{
    /// <summary>
    /// Singleton: the constructor is private and all callers go through _Instance, so every
    /// calculation shares and overwrites the same result lists.
    /// </summary>
    public sealed class areaCalculation
    {
        // Singleton - Instance
        private static areaCalculation instance;
        /// <summary>
        /// Active station of dynamicCrossProfile at the start of calculateAllAreasInternalStations,
        /// so it can be restored after the loop has moved the profile through every station.
        /// </summary>
        private double actStation = 0;

        /// <summary>
        /// One entry per processed station, filled by calculateAllAreas or calculatePavementAreas
        /// and read by getVolumePolyList and the PDF report.
        /// </summary>
        List<stationEllingAreas> areaList = new List<stationEllingAreas>();
        /// <summary>
        /// Collects errors from failed complex areas and from area types with no area at a station;
        /// clearAllLists does not empty it, so entries stay until _ErrorList is replaced.
        /// </summary>
        List<GARVOTOR_errorMessage> errorList = new List<GARVOTOR_errorMessage>();
        /// <summary>
        /// Scratch copy of the current upper horizon. createComplexAreasAtStation rebuilds it on
        /// each call and the helper methods read and change it in a fixed order, so only one
        /// complex area can be computed at a time.
        /// </summary>
        localHorizon tempHorizon = new localHorizon();
        /// <summary>
        /// Trace of how each area was opened, filled and closed, one entry per step with its
        /// station.
        /// </summary>
        List<cutMessage> listOfMessages = new List<cutMessage>();




        #region CTOR
        /// <summary>
        /// Empty and private so that _Instance is the only way to get an object.
        /// </summary>
        private areaCalculation()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Creates the instance on first access and returns that same object on every later call.
        /// </summary>
        public static areaCalculation _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new areaCalculation();
                }
                return instance;
            }
        }

        /// <summary>
        /// Exposes the live list rather than a copy, so changes made by the caller show up in later
        /// reads and in the report.
        /// </summary>
        public List<stationEllingAreas> _AreaList { get => areaList; set => areaList = value; }
        public List<GARVOTOR_errorMessage> _ErrorList { get => errorList; set => errorList = value; }

        /// <summary>
        /// True as soon as any error has been recorded since the list was last replaced.
        /// </summary>
        public bool hasErrors
        {
            get
            {
                if (errorList.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Records an error for a station; the point name is left empty because these errors refer
        /// to a whole area, not to one point.
        /// </summary>
        private void addError(double station, string message)
        {
            GARVOTOR_errorMessage err = new GARVOTOR_errorMessage();
            err.station = station;
            err.message = message;
            err.pointName = "";
            errorList.Add(err);
        }

        /// <summary>
        /// Appends one trace entry; calculateAllAreas and calculatePavementAreas clear these
        /// entries through clearAllLists.
        /// </summary>
        public void addCutMessage(double station, string mssg )
        {
            cutMessage messg = new cutMessage();
            messg.station = station;
            messg.mssg = mssg;
            
            listOfMessages.Add(messg);
        }

        /// <summary>
        /// Recalculates all areas for the given stations with both horizon ends closed, then turns
        /// each station's layer polygons into copies shifted relative to that station's insert
        /// point. Stations whose first layer reports no cut area are still added, but with no
        /// polygons and no station value. If any station has no layer areas, the method stops, sets
        /// mssg and returns only the stations it has converted so far.
        /// </summary>
        public List<volumePolygonStation> getVolumePolyList(List<double> stations, out string mssg)
        {
            volumePolygonStation polyStation;
            volumePolygons poly;
            bool isCutArea;
            List<volumePolygonStation> volumePolyStationList = new List<volumePolygonStation>();
           

            // calculateAllAreas returns true whenever it finishes without throwing, so in practice
            // this check only guards against its exceptions.
            if(calculateAllAreas(stations, true, true,  out mssg))
            {
                int index = 0;
                foreach (stationEllingAreas item in areaList)
                {
                    index = 0;
                    isCutArea = false;
                    polyStation = new volumePolygonStation();
                    // Layer areas come only from pavement layers, so a station without them cannot
                    // give an insert point.
                    if(item._LayerList.Count == 0)
                    {
                        mssg = "es konnen keine Schnittflächen errechnet werden, Fehler bei Station " +
                           item._Station.ToString();
                        return volumePolyStationList;
                    }
                    // The first layer decides both the insert point and, through isCutArea,
                    // whether this station gets any polygons at all.
                    polyStation.insertPoint = item._LayerList[0].getInsertPoint(out isCutArea);
                    if (isCutArea)
                    {
                        polyStation.station = item._Station;
                        foreach (ellingArea layerItem in item._LayerList)
                        {
                            poly = new volumePolygons();
                            // The polyline is copied so that the Y shift below does not change the
                            // polyline held in areaList, which the report still uses.
                            poly.pl = layerItem._Polyline.CreateCopy();
                            poly.name = layerItem._Name;
                            poly.index = index;
                            // Subtracting the insert point's Y makes every polygon relative to it;
                            // e.g. an insert Y of 12.5 moves a point at 14.0 to 1.5.
                            foreach (var point in poly.pl.PL)
                            {
                                point.Y -= polyStation.insertPoint.Y;
                            }
                            polyStation.polyList.Add(poly);
                            ++index;
                        }
                        // Only the first frost protection area is exported. Its index is one past
                        // the count of layers, e.g. three layers get indices 0, 1 and 2 and this
                        // polygon gets 4.
                        poly = new volumePolygons();
                        if (item.FssList.Count > 0)
                        {
                            poly.pl = item.FssList[0]._Polyline.CreateCopy();
                            poly.name = "Frostschutz";
                            poly.index = index + 1;
                            foreach (var point in poly.pl.PL)
                            {
                                point.Y -= polyStation.insertPoint.Y;
                            }
                            polyStation.polyList.Add(poly);
                        }
                    }
                    volumePolyStationList.Add(polyStation);
                }
            }

            return volumePolyStationList;
        }

        /// <summary>
        /// Runs a full calculation over the profile's internal stations and, on success, writes a
        /// PDF report of areaList dated today and redraws the profile.
        /// </summary>
        public bool calculateAllAreasInternalStations(out string mssg)
        {
            
            actStation = dynamicCrossProfile._Instance._ActiveStation;
            List<double> stations = dynamicCrossProfile._Instance.getInternalStationList();
            // At least two stations are needed, because a volume needs a distance between two
            // stations.
            if (stations.Count < 2)
            {
                mssg = "Es wurden nicht genügend Segmente übergeben.";
                return false;
            }


            // Moves the active station through every entry in the list, which is why the saved
            // station is restored right after.
            bool calculated = calculateAllAreas(stations, true, true, out mssg);
            // Restored before the result is checked, so the profile returns to its original
            // station even when the calculation fails.
            dynamicCrossProfile._Instance.setActiveStationAndCalculate(actStation);
            if (calculated)
            {
                
                // The report is built from areaList, so it has to be created before any other
                // calculation clears that list.
                String path = RalleVia.pdfTools.createPDF(new printMassCalculationResults(areaList, DateTime.Now.ToShortDateString()),
                "Massenberechnung_", false, true);
               
                dynamicCrossProfile._Instance.drawProfileLocal();
               
            }
            return calculated;

        }

        /// <summary>
        /// Resets the per-run results and redraws; errorList is deliberately left as it is.
        /// </summary>
        public void clearAllLists()
        {

            areaList.Clear();
            listOfMessages.Clear();
            dynamicCrossProfile._Instance.drawProfileLocal();
        }


        /// <summary>
        /// Computes every area type at each station in order, and chains the volumes through the
        /// carry-over objects and the layerHorizon entries. Both are created fresh on each call, so
        /// volumes restart at zero for every run. An empty stationsList throws when its first
        /// element is read. The method returns true once the loop has finished, and mssg holds
        /// whatever the last area call set.
        /// </summary>
        public bool calculateAllAreas(List<double> stationsList, bool closeHorizonLeft, bool closeHorizonRight, out string mssg)
        {

            mssg = "";
            List<layerHorizon> horizonList = new List<layerHorizon>();
            List<GARVOTOR_Horizon> partOfUpperHorizonList = new List<GARVOTOR_Horizon>();
            int horInd = 0;
            // Must run before the loop: areaList is appended to below and would otherwise keep
            // stations from an earlier run.
            clearAllLists();
            layerHorizon locLayHor;
            // One carry-over object per area type holding the previous station's total area and
            // running volume; the two Frostschutz calls share fssData.
            cutFillData cutData = new cutFillData();
            cutFillData fssData = new cutFillData();
            cutFillData muboFillLeftData = new cutFillData();
            cutFillData muboFillRightData = new cutFillData();
            cutFillData muboCutData = new cutFillData();
            cutFillData afbData = new cutFillData();
            cutFillData binderData = new cutFillData();
            cutFillData tragData = new cutFillData();
            stationEllingAreas actArea;
            bool isFirst = true;
            // Setting the previous station to the first station makes the first distance zero, so
            // calcSingleAreas computes no volume there.
            double lasstation = stationsList[0];

            // Flattens all pavement layers into one list and tags each with the index of its
            // pavement, so the loop below can tell where one pavement ends and the next begins.
            foreach (var pav in dynamicCrossProfile._Instance._Pavements)
            {
                foreach (var item in pav._LayerList)
                {
                    locLayHor = new layerHorizon(item._HorizonKZ, horInd, item._Name);
                    horizonList.Add(locLayHor);
                }
                ++horInd;
            }

            actArea = null;
            isFirst = true;
            // isFirst and lasstation are only updated at the end of a processed station, so after
            // skipped stations the next volume spans back to the last station that was processed.
            foreach (var item in stationsList)
            {
                // All horizon lookups below read the profile as calculated for this station, so
                // this call must come first.
                dynamicCrossProfile._Instance.setActiveStationAndCalculate(item);
                try
                {
                    // Stations whose Planum horizon is not active are skipped. If the lookup
                    // throws instead, the exception is swallowed and the station is processed
                    // anyway.
                    if (!dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(dynamicCrossProfile._Instance.getHorizonByType(zendeRa.lineSegment.GARVOTOR_horizonType.Planum)._HorizonKZ))
                    {
                        continue;
                    }
                }
                catch
                {
                }

                partOfUpperHorizonList.Clear();
                foreach (var pav in dynamicCrossProfile._Instance._Pavements)
                {
                    // partOfUpperHorizonList is refilled at every station, and only index 0 is
                    // read later, so the first pavement layer is bounded by this station's upper
                    // horizon.
                    pav.fillPartOfUpperHor();
                    partOfUpperHorizonList.Add(pav._PartOfUpperHorizon);
                }

                // A fresh container per station; each create call below adds its areas to it.
                actArea = new stationEllingAreas();
                actArea._Station = item;

                // The key of each horizon type is looked up again at every station; a type with no
                // active horizon at this station simply fails its ContainsKey check below.
                int horKZCutFill = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.cutFill);
                int horKZnextPlanum = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.Planum);
                int horKZNaturalTerrain = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.naturalTerrain);
                int horKZnextNaturalTerrain = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.diagonal1);
                int horKZReplacment = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.frame);
                int horKZCutMassOrder = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.cutmassOrder);
                int horKZsubgradeBarrier = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.subgradeBarrier);
                int horKzHollow = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.hohllage);
                int horKzSpalt = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.spalt);
                int horKzImprovmentSubgrade = horizonTools._Instance.getHorizonKZbyType(zendeRa.lineSegment.GARVOTOR_horizonType.improvementSubgrade);

                // Pavement layers and the AFB/Binder/Tragschicht stack are alternatives: the stack
                // is only computed when no pavement layers exist.
                if (horizonList.Count > 0)
                {
                    // The first layer is bounded by the first pavement's part of the upper
                    // horizon. The later layers are only computed when this first one succeeds.
                    if (createSimpleEllingAreasAtStation(actArea, partOfUpperHorizonList[0], horizonList[0], item, closeHorizonLeft, closeHorizonRight, lasstation, isFirst, out mssg))
                    {
                        // Each later layer is bounded above by the previous layer's horizon, but
                        // only within one pavement. The first layer of a second pavement fails the
                        // ID check and is not computed. Results of these later calls are not
                        // checked.
                        for (int i = 1; i < horizonList.Count; ++i)
                        {
                            if (horizonList[i]._PavementID == horizonList[i - 1]._PavementID)
                            {
                                bool result = createSimpleEllingAreasAtStation(actArea, dynamicCrossProfile._Instance._ListOfActiveHorizons[horizonList[i - 1]._KZ], horizonList[i], item, closeHorizonLeft, closeHorizonRight, lasstation, isFirst, out mssg);
                            }
                        }
                    }
                }
                else
                {
                    // Layered stack from top to bottom: AFB between cutFill and frame, Binder
                    // between frame and spalt, Tragschicht between spalt and improvementSubgrade,
                    // Frostschutz between improvementSubgrade and subgradeBarrier. Each is
                    // computed only when both of its horizons are active here.
                    if(dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZCutFill))
                    {
                        if(dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZReplacment))
                    {
                        bool result = createComplexAreasAtStation(areaTypes.AFB, 
                            actArea, 
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZCutFill], 
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZReplacment], 
                            item, closeHorizonLeft, closeHorizonRight, afbData,
                            lasstation,
                            isFirst,
                            out mssg);
                    }
                    }

                    if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZReplacment))
                    {
                        if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKzSpalt))
                        {
                            bool result = createComplexAreasAtStation(areaTypes.Binder,
                            actArea,
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZReplacment],
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKzSpalt],
                            item, closeHorizonLeft, closeHorizonRight, binderData, 
                             lasstation,
                             isFirst,
                            out mssg);
                        }
                    }

                    if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKzSpalt))
                    {
                        if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKzImprovmentSubgrade))
                        {
                            bool result = createComplexAreasAtStation(areaTypes.Tragschicht,
                            actArea,
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKzSpalt],
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKzImprovmentSubgrade],
                            item, closeHorizonLeft, closeHorizonRight, tragData, lasstation, isFirst, out mssg);
                        }
                    }

                    if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKzImprovmentSubgrade))
                    {
                        if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZsubgradeBarrier))
                        {
                            // Frostschutz can be computed twice at one station, here between
                            // improvement subgrade and subgrade barrier and again below between
                            // subgrade barrier and planum; both add to the same FssList and both
                            // use fssData for volume carry-over.
                            bool result = createComplexAreasAtStation(areaTypes.Frostschutz,
                            actArea,
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKzImprovmentSubgrade],
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZsubgradeBarrier],
                            item, closeHorizonLeft, closeHorizonRight, fssData, lasstation, isFirst, out mssg);
                        }
                    }
                }

                // These earthwork areas are computed whether or not pavement layers exist: left
                // and right MuBo fill against the two terrain horizons, the second Frostschutz,
                // AufAbtrag between Planum and cutmassOrder, and MuBo cut between hohllage and
                // cutmassOrder.
                if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZCutFill))
                {
                    if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZNaturalTerrain))
                    {
                        bool result = createComplexAreasAtStation(areaTypes.MuboAuftragLinks,
                            actArea,
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZCutFill],
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZNaturalTerrain],
                            item, closeHorizonLeft, closeHorizonRight, muboFillLeftData, 
                             lasstation,
                             isFirst,
                            out mssg);
                    }
                }

                if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZCutFill))
                {
                    if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZnextNaturalTerrain))
                    {
                        bool result = createComplexAreasAtStation(areaTypes.MuBoAutragRechts,
                            actArea,
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZCutFill],
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZnextNaturalTerrain],
                            item, closeHorizonLeft, closeHorizonRight, muboFillRightData,
                             lasstation,
                             isFirst,
                            out mssg);
                    }
                }

                // Note the argument order: subgradeBarrier is the upper horizon and Planum the
                // lower one.
                if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZnextPlanum))
                {
                    if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZsubgradeBarrier))
                    {
                        bool result = createComplexAreasAtStation(areaTypes.Frostschutz,
                            actArea,
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZsubgradeBarrier],
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZnextPlanum],
                            item, closeHorizonLeft, closeHorizonRight, fssData,
                             lasstation,
                             isFirst,
                            out mssg);
                    }
                }

                if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZnextPlanum))
                {
                    if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZCutMassOrder))
                    {
                        bool result = createComplexAreasAtStation(areaTypes.AufAbtrag,
                            actArea,
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZnextPlanum],
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZCutMassOrder],
                            item, closeHorizonLeft, closeHorizonRight, cutData, 
                            lasstation,
                            isFirst,
                            out mssg);
                    }
                }

                if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKzHollow))
                {
                    if (dynamicCrossProfile._Instance._ListOfActiveHorizons.ContainsKey(horKZCutMassOrder))
                    {
                        bool result = createComplexAreasAtStation(areaTypes.MubOAbtrag,
                            actArea,
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKzHollow],
                            dynamicCrossProfile._Instance._ListOfActiveHorizons[horKZCutMassOrder],

                            item, closeHorizonLeft, closeHorizonRight, muboCutData, 
                            lasstation,
                            isFirst,
                            out mssg);
                    }
                }

                // The last element of each list carries the station's summed TotalArea and running
                // _TotalVolume (set in calcSingleAreas), which is why only that element is read.
                // Cut and fill carry-over fall back to zero when AufAbtrag was not computed at
                // this station.
                if (actArea._CutList.Count > 0)
                {
                    cutData.lastCutArea = actArea._CutList[actArea._CutList.Count - 1].TotalArea;
                    cutData.totalCutVolume = actArea._CutList[actArea._CutList.Count - 1]._TotalVolume;

                }
                else
                {
                    cutData.lastCutArea = 0.0;
                    cutData.totalCutVolume = 0.0;
                }

                if (actArea._FillList.Count > 0)
                {
                    cutData.lastFillArea = actArea._FillList[actArea._FillList.Count - 1].TotalArea;
                    cutData.totalFillVolume = actArea._FillList[actArea._FillList.Count - 1]._TotalVolume;

                }
                else
                {
                    cutData.lastFillArea = 0.0;
                    cutData.totalFillVolume = 0.0;
                }

                // For these types the carry-over is only updated when the list has entries, so a
                // station without them leaves the earlier values in place for the next station.
                if (actArea.FssList.Count > 0)
                {
                    fssData.lastFillArea = actArea.FssList[actArea.FssList.Count - 1].TotalArea;
                    fssData.totalFillVolume = actArea.FssList[actArea.FssList.Count - 1]._TotalVolume;
                }

                if (actArea.MuboListCut.Count > 0)
                {
                    muboCutData.lastCutArea = actArea.MuboListCut[actArea.MuboListCut.Count - 1].TotalArea;
                    muboCutData.totalCutVolume = actArea.MuboListCut[actArea.MuboListCut.Count - 1]._TotalVolume;
                }

                if (actArea.MuboListFillLeft.Count > 0)
                {
                    muboFillLeftData.lastFillArea = actArea.MuboListFillLeft[actArea.MuboListFillLeft.Count - 1].TotalArea;
                    muboFillLeftData.totalFillVolume = actArea.MuboListFillLeft[actArea.MuboListFillLeft.Count - 1]._TotalVolume;
                }

                if (actArea.MuboListFillRight.Count > 0)
                {
                    muboFillRightData.lastFillArea = actArea.MuboListFillRight[actArea.MuboListFillRight.Count - 1].TotalArea;
                    muboFillRightData.totalFillVolume = actArea.MuboListFillRight[actArea.MuboListFillRight.Count - 1]._TotalVolume;
                }

                // The station is stored even when some or all of its areas failed.
                areaList.Add(actArea);
                isFirst = false;
                lasstation = item;
            }
            return true;
        }

        /// <summary>
        /// Same pavement layer pass as in calculateAllAreas, but without the Planum check, without
        /// the earthwork areas and with the result of every layer call ignored. Later layers are
        /// computed even when the first layer fails.
        /// </summary>
        public bool calculatePavementAreas(List<double> stationsList, bool closeHorizonLeft, bool closeHorizonRight, out string mssg)
        {
            mssg = "";
            List<layerHorizon> horizonList = new List<layerHorizon>();
            List<GARVOTOR_Horizon> partOfUpperHorizonList = new List<GARVOTOR_Horizon>();
            int horInd = 0;
            clearAllLists();
            layerHorizon locLayHor;
            // Starts at 0, but isFirst stops the first station from computing a volume against it.
            double lastStation = 0;
            stationEllingAreas actArea;
            bool isFirst = true;
            

            foreach (var pav in dynamicCrossProfile._Instance._Pavements)
            {
                foreach (var item in pav._LayerList)
                {
                    locLayHor = new layerHorizon(item._HorizonKZ, horInd, item._Name);
                    horizonList.Add(locLayHor);
                }
                ++horInd;
            }

            actArea = null;
            isFirst = true;
            foreach (var item in stationsList)
            {
                dynamicCrossProfile._Instance.setActiveStationAndCalculate(item);


                partOfUpperHorizonList.Clear();
                foreach (var pav in dynamicCrossProfile._Instance._Pavements)
                {
                    pav.fillPartOfUpperHor();
                    partOfUpperHorizonList.Add(pav._PartOfUpperHorizon);
                }

                actArea = new stationEllingAreas();
                actArea._Station = item;
                if (horizonList.Count > 0)
                {
                    // Throws if the pavement list was empty while horizonList was not; here that
                    // cannot happen, because horizonList is only filled from pavements.
                    createSimpleEllingAreasAtStation(actArea, partOfUpperHorizonList[0], horizonList[0], item, closeHorizonLeft, closeHorizonRight, lastStation, isFirst, out mssg);
                    for (int i = 1; i < horizonList.Count; ++i)
                    {
                        if (horizonList[i]._PavementID == horizonList[i - 1]._PavementID)
                        {
                            createSimpleEllingAreasAtStation(actArea,
                                                             dynamicCrossProfile._Instance._ListOfActiveHorizons[horizonList[i - 1]._KZ],
                                                             horizonList[i],
                                                             item,
                                                             closeHorizonLeft,
                                                             closeHorizonRight,
                                                             lastStation,
                                                             isFirst,
                                                             out mssg);
                        }
                    }
                }
                
                areaList.Add(actArea);
                isFirst = false;
                lastStation = item;
            }
            return true;
        }

        /// <summary>
        /// Builds one closed layer outline from the upper horizon and the layer's own horizon,
        /// computes its area and, after the first station, its volume using the layer's stored
        /// previous area. The results are written back onto layHor2, which carries them from
        /// station to station. Any exception, such as the layer horizon not being active, becomes
        /// mssg and a false result.
        /// </summary>
        public bool createSimpleEllingAreasAtStation(stationEllingAreas eA, GARVOTOR_Horizon upperHorizon, layerHorizon layHor2, double station, bool closeHorizonLeft, bool closeHorizonRight, double lastStation, bool isFirst,  out string mssg)
        {
            try
            {
                // Indexing throws KeyNotFoundException when the layer's horizon is not active at
                // this station; the catch below turns this into a false result.
                GARVOTOR_Horizon lowerHorizon = dynamicCrossProfile._Instance._ListOfActiveHorizons[layHor2._KZ];
                mssg = "";
                ellingArea locArea = new ellingArea();
                locArea.typ = ellingTyp.pavement;
                // Upper points run in sorted order and lower points in reverse, so the outline
                // goes across the top and back along the bottom without crossing itself.
                foreach (var item in upperHorizon._ListOfHorizonPointsSortet)
                {
                    locArea.addPoint(item);
                }
                for (int i = lowerHorizon._ListOfHorizonPointsSortet.Count - 1; i > -1; --i)
                {
                    locArea.addPoint(lowerHorizon._ListOfHorizonPointsSortet[i]);
                }
                locArea._Name = layHor2._Layername;
                // The running volume is seeded from the layer before calculateVolume, which
                // presumably adds this segment to it; it is stored back below.
                locArea._TotalVolume = layHor2.totalVolume;
                locArea.calculateArea();
                // No volume at the first station, because there is no previous area or distance
                // yet.
                if (!isFirst)
                {
                    locArea.calculateVolume((station - lastStation), layHor2.lastArea);
                }
                eA._LayerList.Add(locArea);
                // The next station reads this area as its previous area, so the update has to come
                // after calculateVolume.
                layHor2.lastArea = locArea._Area;
                layHor2.totalVolume = locArea._TotalVolume;

                return true;
            }
            catch (Exception msg)
            {
                mssg = msg.Message;
                return false;
            }
        }

        /// <summary>
        /// Runs the fixed pipeline on the shared tempHorizon: clip the upper horizon to the lower
        /// one, classify its points, insert crossings, optionally close the ends, then cut and
        /// store the areas. Each step reads what the one before it left in tempHorizon, so their
        /// order cannot change. A failure is logged to errorList and returns false.
        /// </summary>
        public bool createComplexAreasAtStation(areaTypes type, stationEllingAreas eA, GARVOTOR_Horizon upperHorizon, GARVOTOR_Horizon lowerHorizon, double station, bool closeHorizonLeft, bool closeHorizonRight, cutFillData cutFillLocData,  double lastStation, bool isFirst, out string  mssg)
        {
            mssg = "";
            // Replaces tempHorizon with the part of the upper horizon that lies over the lower
            // one.
            createLocHorizon(upperHorizon, lowerHorizon);


            // Relations have to exist before intersections are searched, because
            // findAllIntersections compares neighbouring relations.
            setPointrelations(lowerHorizon);
            
            
            // Adds a point with relation "on" wherever the upper horizon crosses from above to
            // below the lower horizon, or back.
            findAllIntersections(lowerHorizon);

            // Without closing, an end that does not touch the lower horizon gives no "on" point
            // there, and the part of the area at that end is not cut out.
            testIntersectOfEnds(closeHorizonLeft,closeHorizonRight, lowerHorizon);
            // eA is a reference type, so the areas that createAreas adds land in the caller's
            // station container.
            if (!createAreas(type, ref eA, lowerHorizon, station, cutFillLocData, lastStation, isFirst,  out mssg ))
            {
                addError(station, mssg);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Walks tempHorizon and starts an area at the first point on the lower horizon. Points
        /// above or below are added to it, and the next point on the horizon closes it: the lower
        /// horizon between the two "on" points is added in reverse and the area is stored by type
        /// and side. Points before the first "on" point are ignored, and an area still open after
        /// the last "on" point is never stored. Afterwards the totals and volume for this type are
        /// computed over all areas of that type at the station.
        /// </summary>
        private bool createAreas(areaTypes type, ref stationEllingAreas eA , GARVOTOR_Horizon lowerHorizon, double station, cutFillData cutFillLocData, double lastStation, bool isFirst, out string messg)
        {
            messg = "";
            bool startCut = false;
            ellingArea locArea = null;
            bool isCutting = false;
            double yStart = 0;

            double yEnd = 0;

            // isCutting keeps the relation of the most recent off-horizon point; it decides
            // whether a closed area counts as cut or as fill.
            foreach (locHorizonPoint item in tempHorizon.PointList)
            {
                if (item.relation == GARVOTOR_relationToHorizon.on)
                {

                    // First point on the horizon: it opens the first area and is not treated as a
                    // closing point.
                    if (!startCut)
                    {
                        startCut = true;
                        locArea = new ellingArea();
                        locArea.addPoint(item.point);
                        yStart = item.point.y;
                        addCutMessage(station, "Beginn einer Fläche mit Punkt " + item.point.name + "");
                        continue;
                    }
                }

                // Every later point on the horizon closes the current area and opens the next one,
                // starting at this same point.
                if (item.relation == GARVOTOR_relationToHorizon.on && startCut != false)
                {
                    addCutMessage(station, "end einer Fläche mit Punkt " + item.point.name + "");
                    locArea.addPoint(item.point);
                    yEnd = item.point.y;
                    // yStart and yEnd are the axis distances of the two "on" points; the lower
                    // horizon between them forms the base of the area.
                    if (!addPartOfSecondHorizon(ref locArea, station, lowerHorizon, yStart, yEnd,  out messg))
                    {
                        messg = "Fehler bei Berechnung einer Fläche";
                        return false;
                    }
                    addSingleArea(type, ref eA, locArea, isCutting);
                    // The closing point is reused as the start of the next area, so neighbouring
                    // areas share it.
                    locArea = new ellingArea();
                    locArea.addPoint(item.point);
                    yStart = item.point.y;
                    // Toggling only matters when the next point is also on the horizon; any point
                    // above or below resets isCutting from its own relation.
                    if (!isCutting)
                    {
                        isCutting = true;
                    }
                    else
                    {
                        isCutting = false;
                    }
                    addCutMessage(station, "Punkt " + item.point.name + " ist über Horizont, Auftraggl: ");
                }
                else if (item.relation != GARVOTOR_relationToHorizon.on)
                {
                    // Off-horizon points before the first "on" point fall through here without
                    // being added.
                    if (startCut)
                    {
                        // Any relation other than over counts as below and makes the area fill.
                        if (item.relation != GARVOTOR_relationToHorizon.over)
                        {

                            isCutting = false;
                            addCutMessage(station, "Punkt " + item.point.name + " ist unter Horizont, Auftraggl: ");
                        }
                        else
                        {
                            isCutting = true;
                            addCutMessage(station, "Punkt " + item.point.name + " ist über Horizont, Auftraggl: ");
                        }
                        locArea.addPoint(item.point);

                    }
                }
            }


            int countOfMessages = listOfMessages.Count;

            // The totals are computed after all areas of the station are cut, so TotalArea and the
            // volume cover every area of the type, including ones from an earlier call for the
            // same type at this station.
            switch (type)
            {
                // AufAbtrag splits into fill and cut lists. Both share one carry-over object and
                // read its separate fill and cut fields.
                case areaTypes.AufAbtrag:
                    calcSingleAreas(type.ToString(), eA._FillList, cutFillLocData, station,  lastStation);
                    calcSingleAreas(type.ToString(), eA._CutList, cutFillLocData, station, lastStation, true);
                    break;
                case areaTypes.Frostschutz:
                    calcSingleAreas(type.ToString(), eA.FssList, cutFillLocData, station,  lastStation);
                    break;
                case areaTypes.AFB:
                    calcSingleAreas(type.ToString(), eA.AfbList, cutFillLocData, station,  lastStation);
                    break;
                case areaTypes.Binder:
                    calcSingleAreas(type.ToString(), eA.BinderList, cutFillLocData, station, lastStation);
                    break;
                case areaTypes.Tragschicht:
                    calcSingleAreas(type.ToString(), eA.TragSchichtList, cutFillLocData, station, lastStation);
                    break;
                case areaTypes.MuboAuftragLinks:
                    calcSingleAreas(type.ToString(), eA.MuboListFillLeft, cutFillLocData, station,  lastStation);
                    break;
                case areaTypes.MuBoAutragRechts:
                    calcSingleAreas(type.ToString(), eA.MuboListFillRight, cutFillLocData, station,  lastStation);
                    break;
                case areaTypes.MubOAbtrag:
                    calcSingleAreas(type.ToString(), eA.MuboListCut, cutFillLocData, station,  lastStation, true);
                    break;

                default:
                    break;
            }


            return true;
        }

        /// <summary>
        /// Shorthand for the fill variant, which reads lastFillArea and totalFillVolume.
        /// </summary>
        private void calcSingleAreas(string name, List<ellingArea> areaList, cutFillData cutFillLocData,
             double station, double lastStation)
        {
            calcSingleAreas( name,  areaList,  cutFillLocData, 
             station,  lastStation, false);
        }

        /// <summary>
        /// Sums the areas in the list, stores the sum on the last element and, when the station has
        /// moved, adds the volume from the previous station by the average of the two areas. The
        /// parameter areaList hides the field of the same name, so only the list passed in is
        /// changed. isCut selects the cut or the fill fields of the carry-over.
        /// </summary>
        private void calcSingleAreas(string name, List<ellingArea> areaList, cutFillData cutFillLocData, 
            double station, double lastStation, bool isCut)
        {
            double totalArea = 0;
            double volume = 0;
           
            // An empty list is logged as an error and gets one zero-area entry named after the
            // type, so the last element always exists to hold the totals and the next station
            // still has a previous area.
            if (areaList.Count == 0)
            {
                addError(station, "es konnten keine Flächen der Art " + name + " gefunden werden");
                
                ellingArea locArea = new ellingArea();
                locArea._Name = name;
                locArea._Area = 0;
                totalArea += locArea._Area;
                areaList.Add(locArea);
                // TotalArea lives only on the last element; the carry-over code in
                // calculateAllAreas reads it from there.
                areaList.Last().TotalArea = totalArea;
            }
            else
            {
               // Every area is recalculated here, because outlines built in createAreas have no
               // area yet.
               foreach (ellingArea item in areaList)
                {
                    item.calculateArea();
                    totalArea += item._Area;
                }
                areaList.Last().TotalArea = totalArea;
            }


            // Distances up to 0.0001 count as the same station; this is what skips the volume at
            // the first station, where the previous station equals the current one.
            if (Math.Abs(station - lastStation) > 0.0001)
            {
                if (isCut)
                {
                    // Average of the two areas times the distance: e.g. 10 m² at the previous
                    // station, 14 m² here and a distance of 20 give (10 + 14) / 2 * 20 = 240,
                    // which is added to the running total.
                    volume = (cutFillLocData.lastCutArea + totalArea) / 2 * (station - lastStation);
                    if (areaList.Count > 0)
                    {
                        areaList.Last()._TotalVolume = cutFillLocData.totalCutVolume + volume;
                        areaList.Last()._VolumeToPrevius = volume;
                    }
                }
                else
                {
                    volume = (cutFillLocData.lastFillArea + totalArea) / 2 * (station - lastStation);
                    if (areaList.Count > 0)
                    {
                        areaList.Last()._TotalVolume = cutFillLocData.totalFillVolume + volume;
                        areaList.Last()._VolumeToPrevius = volume;
                    }
                }
            }
        }

        /// <summary>
        /// Names the area after its type and files it in that type's list. For AufAbtrag the side
        /// decides: above the lower horizon is Abtrag (cut), otherwise Auftrag (fill). Types not
        /// listed are dropped.
        /// </summary>
        private void addSingleArea(areaTypes type, ref stationEllingAreas eA, ellingArea locArea, bool isCut)
        {
            switch (type)
            {
                case areaTypes.AufAbtrag:
                    if (isCut)
                    {
                        locArea._Name = "Abtrag";
                        eA._CutList.Add(locArea);
                    }
                    else
                    {
                        locArea._Name = "Auftrag";
                        eA._FillList.Add(locArea);
                    }
                    break;
                case areaTypes.Frostschutz:
                    locArea._Name = "Frostschutz";
                    eA.FssList.Add(locArea);
                    break;
                case areaTypes.MuboAuftragLinks:
                    locArea._Name = "MuBo";
                    eA.MuboListFillLeft.Add(locArea);
                    break;
                case areaTypes.MuBoAutragRechts:
                    locArea._Name = "MuBo_r";
                    eA.MuboListFillRight.Add(locArea);
                    break;
                case areaTypes.MubOAbtrag:
                    locArea._Name = "MuBo_Abtrag";
                    eA.MuboListCut.Add(locArea);
                    break;
                case areaTypes.AFB:
                    locArea._Name = "AFB";
                    eA.AfbList.Add(locArea);
                    break;
                case areaTypes.Binder:
                    locArea._Name = "Binder";
                    eA.BinderList.Add(locArea);
                    break;
                case areaTypes.Tragschicht:
                    locArea._Name = "Tragschicht";
                    eA.TragSchichtList.Add(locArea);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Closes an outline by adding the part of the lower horizon between the two "on" points.
        /// Any message returned by the horizon lookup counts as failure.
        /// </summary>
        private bool addPartOfSecondHorizon(ref ellingArea locArea, double station,  GARVOTOR_Horizon lowerHorizon, double yStart, double yEnd, out string  messgText)
        {
            messgText = "";
            // The part is requested by axis distances, so yStart and yEnd have to be within the
            // lower horizon's range; otherwise the lookup reports an error.
            GARVOTOR_Horizon locHor = lowerHorizon.getPartOfHorizonBetweenPoints(yStart, yEnd, out messgText);
            if (messgText != "")
            {
                return false;
            }
            // The points are added in reverse because the outline reached yEnd along the upper
            // horizon and must return to yStart.
            for (int i = locHor._ListOfHorizonPointsSortet.Count - 1; i > -1; --i)
            {
                locArea.addPoint(locHor._ListOfHorizonPointsSortet[i]);
                addCutMessage(station, "Punkt " + locHor._ListOfHorizonPointsSortet[i].name + " mittels Horizont eingefügt, is Above :  + 0");
            }
            return true;
        }

        /// <summary>
        /// Finds where consecutive tempHorizon points switch directly between above and below the
        /// lower horizon and adds the crossing points as "on" points. Pairs where either point is
        /// already on the horizon need no crossing.
        /// </summary>
        private void findAllIntersections(GARVOTOR_Horizon lowerHorizon)
        {
            List<locHorizonPoint> newPointList = new List<locHorizonPoint>();
            locHorizonPoint interseckPoint;
            int intersectsCnt = 0;
            // New points are collected separately and added after the loop, so the list being
            // scanned does not change during the scan.
            for (int i=1; i < tempHorizon.PointList.Count;++i)
            {
                if(tempHorizon.PointList[i].relation != tempHorizon.PointList[i-1].relation)
                {
                    if (tempHorizon.PointList[i - 1].relation != GARVOTOR_relationToHorizon.on)
                    {
                        if (tempHorizon.PointList[i].relation != GARVOTOR_relationToHorizon.on)
                        {
                            // If no lower segment meets the connecting segment, no point is added
                            // and the area stays open across this switch.
                            if (findIntersectToHorizon(lowerHorizon, tempHorizon.PointList[i-1].point, tempHorizon.PointList[i].point, out interseckPoint))
                            {
                                ++intersectsCnt;
                                interseckPoint.point.name = "Interseck_" + intersectsCnt.ToString();
                                newPointList.Add(interseckPoint);
                            }

                        }
                    }
                }

            }
            foreach (locHorizonPoint item in newPointList)
            {
                locHorizonPoint locPoint = item;
                tempHorizon.addPoint(locPoint);
            }
            // The added points sit at the end of the list, so it is sorted again; createAreas
            // depends on the points being in the right order.
            tempHorizon.PointList.Sort();

        }


        /// <summary>
        /// Intersects the segment from pH1 to pH2 with each segment of the lower horizon in turn
        /// and returns the first crossing that GetMeetPoint reports as MeetAbsolute. The result is
        /// marked "on" the horizon.
        /// </summary>
        private bool findIntersectToHorizon(GARVOTOR_Horizon lowerHorizon, GARVOTOR_HorizonPoint pH1, GARVOTOR_HorizonPoint pH2, out locHorizonPoint intersectPoint)
        {
            intersectPoint = new locHorizonPoint();
            bool intersectsWithHorizon = false;

            // Geometry uses axis distance y as X and elevation z as Y; the crossing is mapped back
            // the same way below.
            GeometrieManager.GeoPoint p1 = new GeometrieManager.GeoPoint(pH1.y, pH1.z);
            GeometrieManager.GeoPoint p2 = new GeometrieManager.GeoPoint(pH2.y, pH2.z);
            GeometrieManager.GeoPoint crossPoint = new GeometrieManager.GeoPoint();

            GeometrieManager.GeoPoint lowr1;
            GeometrieManager.GeoPoint lowr2;

            // The loop bound is the dictionary's count while the sorted list is indexed, so both
            // must hold the same number of points.
            for (int i = 1; i < lowerHorizon._DictOfHorizonPoints.Count; ++i)
            {
                lowr1 = new GeometrieManager.GeoPoint(lowerHorizon._ListOfHorizonPointsSortet[i - 1].y, lowerHorizon._ListOfHorizonPointsSortet[i - 1].z);
                lowr2 = new GeometrieManager.GeoPoint(lowerHorizon._ListOfHorizonPointsSortet[i].y, lowerHorizon._ListOfHorizonPointsSortet[i].z);

                if (GeometrieManager.GeoTool.Get().GetMeetPoint(p1, p2, lowr1, lowr2, ref crossPoint) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                {
                    intersectsWithHorizon = true;
                    intersectPoint.point.y = crossPoint.X;
                    intersectPoint.point.z = crossPoint.Y;
                    intersectPoint.relation = GARVOTOR_relationToHorizon.on;
                    break;
                }

            }
            return intersectsWithHorizon;
        }

        /// <summary>
        /// For each end of tempHorizon that is not on the lower horizon, adds a closing point on
        /// the lower horizon when that side's flag is set. An empty tempHorizon leaves both ends
        /// null and nothing is added.
        /// </summary>
        private void testIntersectOfEnds(bool closeHorizonLeft, bool closeHorizonRight, GARVOTOR_Horizon lowerHorizon)
        {
            if(tempHorizon._FirstPoint != null)
            {
                if(tempHorizon._FirstPoint.relation != GARVOTOR_relationToHorizon.on)
                {
                    if (closeHorizonLeft)
                    {
                        closeHorizon(lowerHorizon, GARVOTOR_profileSide.links);
                    }
                }
            }

            if(tempHorizon._LastPoint != null)
            {
                if (tempHorizon._LastPoint.relation != GARVOTOR_relationToHorizon.on)
                {
                    if (closeHorizonRight)
                    {
                        closeHorizon(lowerHorizon, GARVOTOR_profileSide.rechts);
                    }
                }
                
            }
        }

        /// <summary>
        /// Adds an end point just beyond the first or last point of tempHorizon, at the lower
        /// horizon's elevation there, so the area at that end can close on the horizon.
        /// </summary>
        private void closeHorizon(GARVOTOR_Horizon lowerHorizon, GARVOTOR_profileSide side)
        {
            double axisDistance = 0;
            double elevation = 0;
            // With no lower points there is no elevation to take, so the end stays open.
            if (lowerHorizon._ListOfHorizonPointsSortet.Count == 0)
            {
                return;
            }

            // The 0.001 offset puts the new point just outside the existing end, e.g. a first
            // point at y = -5.0 gives -5.001, instead of on top of it.
            if (side == GARVOTOR_profileSide.links)
            {
                axisDistance = tempHorizon._FirstPoint.point.y - 0.001;
            }
            else
            {
                axisDistance = tempHorizon._LastPoint.point.y + 0.001;
            }
            // The elevation is taken from the lower horizon, so the new point lies on it; the last
            // argument tells addCutPointEnd which end to use.
            elevation = lowerHorizon.getElevationAtAxisDistance( axisDistance);
            if (side == GARVOTOR_profileSide.links)
            {
                tempHorizon.addCutPointEnd( axisDistance, elevation, true);
            }
            else
            {
                tempHorizon.addCutPointEnd( axisDistance, elevation, false);
            }
        }

        /// <summary>
        /// Fills tempHorizon with the points of the upper horizon, limited to the axis-distance
        /// range the lower horizon also covers.
        /// </summary>
        private void createLocHorizon(GARVOTOR_Horizon upperHorizon, GARVOTOR_Horizon lowerHorizon)
        {
            // With either horizon empty, tempHorizon is cleared and left without points, so
            // createAreas finds no areas.
            if(upperHorizon._ListOfHorizonPointsSortet.Count == 0 || lowerHorizon._ListOfHorizonPointsSortet.Count == 0)
            {
                tempHorizon.PointList.Clear();
                return;
            }

            GARVOTOR_Horizon goodhorizon = null;
            // The range starts as the whole upper horizon and is only narrowed where the lower
            // horizon is shorter by more than 0.002; e.g. upper from -10 to 10 and lower from -8
            // to 12 give -8 to 10.
            double rangeStart = upperHorizon._ListOfHorizonPointsSortet[0].y;
            double rangeEnd = upperHorizon._ListOfHorizonPointsSortet.Last().y;
            bool tats = false ;
            string messg = "";
            if (lowerHorizon._ListOfHorizonPointsSortet[0].y > rangeStart + 0.002)
            {
                tats = true;
                rangeStart = lowerHorizon._ListOfHorizonPointsSortet[0].y;
            }

            if (lowerHorizon._ListOfHorizonPointsSortet.Last().y < rangeEnd - 0.002)
            {
                tats = true;
                rangeEnd = lowerHorizon._ListOfHorizonPointsSortet.Last().y;
            }
            
            // Only a narrowed range needs a partial copy. Any message from getPartOfHorizon is not
            // checked.
            if (tats) 
            {
                goodhorizon = upperHorizon.getPartOfHorizon(rangeStart, rangeEnd, out messg );
            }
            else
            {
                goodhorizon = upperHorizon;
            }
            
            // Cleared before filling, because tempHorizon still holds the points from the previous
            // call.
            tempHorizon.PointList.Clear();
            locHorizonPoint locPoint;
            foreach (GARVOTOR_HorizonPoint item in goodhorizon._ListOfHorizonPointsSortet)
            {
                locPoint = new locHorizonPoint(item);
                tempHorizon.addPoint(locPoint);
            }
        }

        /// <summary>
        /// Sets each point's relation (above, on or below) to the lower horizon;
        /// findAllIntersections and createAreas depend on these values.
        /// </summary>
        private void setPointrelations(GARVOTOR_Horizon lowerHorizon)
        {
            foreach (locHorizonPoint item in tempHorizon.PointList)
            {
                // Relies on dynamicCrossProfileFunctions for the classification; the third
                // argument is passed as 0.
                item.relation = dynamicCrossProfileFunctions._Instance.isPointOverHorizon(item.point, lowerHorizon, 0);
            }
        }
        #endregion
    }
}
